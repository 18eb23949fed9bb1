/*
 * Serializes a requirement that joins other requirements, kept by id, under one operator, with a
 * text for failure. Its own fields travel as a nested object under outer key 10, after the base
 * fields. _rwself tells the shared ReadKey and Write whether a call is at the outer level or
 * inside that object, and other outer keys go to the base class.
 */
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    /// <summary>
    /// Combines the requirements named by id with its operator (And, Or, Not). Nested under outer
    /// key 10.
    /// </summary>
    public class RequirementCombinator : RequirementTemplate
    {
        public string[] requirements_id = new string[0];

        /// <summary>
        /// Looked up on each read, so ids changed at runtime are followed.
        /// </summary>
        [JsonIgnore]
        public RequirementTemplate[] requirements
        {
            get { return GetDb<GameConfig>().GetRequirementsList(requirements_id); }
        }

        [DefaultValue(RequirementOperator.And)]
        public RequirementOperator Operator = RequirementOperator.And;

        [DefaultValue("")]
        public string failText = string.Empty;

        /// <summary>
        /// True only while the nested object under key 10 is read or written, which switches both
        /// methods to this class's keys 1 to 3.
        /// </summary>
        private bool _rwself;
        public RequirementCombinator() { }
        public RequirementCombinator(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        requirements_id = _input.ReadStrings();
                        break;
                    case 2:
                        Operator = (RequirementOperator)_input.ReadUint();
                        break;
                    case 3:
                        failText = _input.ReadString();
                        break;
                    default:
                        _input.Skip();
                        break;
                }
            }
            else if (_key == 10)
            {
                // Raised before the nested read so keys met inside it reach the switch above, then
                // lowered so later outer keys reach the base class.
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
            }
            else
            {
                base.ReadKey(_key, _input);
            }
        }

        public override void Write(raksha.ProtoOutput _output)
        {
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(10, this);
                _rwself = false;
            }
            else
            {
                // Only null is left out; an empty id array is still written under key 1.
                if (requirements_id != null)
                {
                    _output.Write(1, requirements_id);
                }
                // And is both the field default and what a missing key 2 leaves, so writing it
                // would add nothing.
                if (Operator != RequirementOperator.And)
                {
                    _output.Write(2, (uint)Operator);
                }
                if (!string.IsNullOrEmpty(failText))
                {
                    _output.Write(3, failText);
                }
            }
        }
    }
}
