/*
 * Serializes a reward that names a player switch, a description text and a UI image, on top of
 * BaseReward's fields, with all three nested under key 16. Two ids are resolved lazily, each
 * through GameConfig with its own cache field: playerSwitch_id to a PlayerSwitch and uiImage_id to
 * a ScalingSprite. The description is kept as plain text. The private _rwself flag separates the
 * nested pass from the outer one in ReadKey and Write.
 */
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class SwitchReward : BaseReward
    {
        [DefaultValue("")]
        public string playerSwitch_id = string.Empty;
        private PlayerSwitch _playerSwitch = default(PlayerSwitch);
        [JsonIgnore]
        public PlayerSwitch playerSwitch
        {
            get
            {
                // The cached switch is refreshed only when _IsPropertyDirty flags it against
                // playerSwitch_id.
                if (_IsPropertyDirty(_playerSwitch, playerSwitch_id))
                {
                    _playerSwitch = GetDb<GameConfig>().GetPlayerSwitchById(playerSwitch_id);
                }

                return _playerSwitch;
            }
        }

        [DefaultValue("")]
        public string switchDescription = string.Empty;

        [DefaultValue("")]
        public string uiImage_id = string.Empty;
        /// <summary>
        /// A separate cache from _playerSwitch; the two lookups share no state.
        /// </summary>
        private ScalingSprite _uiImage = default(ScalingSprite);
        [JsonIgnore]
        public ScalingSprite uiImage
        {
            get
            {
                if (_IsPropertyDirty(_uiImage, uiImage_id))
                {
                    _uiImage = GetDb<GameConfig>().GetScalingSpriteById(uiImage_id);
                }

                return _uiImage;
            }
        }

        private bool _rwself;
        public SwitchReward() { }
        public SwitchReward(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        {
                            playerSwitch_id = _input.ReadString();
                        }
                        break;
                    case 2:
                        {
                            switchDescription = _input.ReadString();
                        }
                        break;
                    // Nested keys 1 to 3 line up with the three checks in Write below; any other
                    // nested key is skipped.
                    case 3:
                        {
                            uiImage_id = _input.ReadString();
                        }
                        break;

                    default:
                        {
                            _input.Skip();
                        }
                        break;
                }
            }
            else
            {
                if (_key == 16)
                {
                    _rwself = true;
                    _input.ReadObject(this);
                    _rwself = false;
                }
                else
                {
                    base.ReadKey(_key, _input);
                }
            }
        }

        public override void Write(raksha.ProtoOutput _output)
        {
            if (!_rwself)
            {
                base.Write(_output);

                _rwself = true;
                _output.Write(16, this);
                _rwself = false;
            }
            else
            {
                if (!string.IsNullOrEmpty(playerSwitch_id))
                {
                    _output.Write(1, playerSwitch_id);
                }

                // The description is skipped only when it equals string.Empty, and an absent key 2
                // leaves switchDescription at string.Empty.
                if (switchDescription != string.Empty)
                {
                    _output.Write(2, switchDescription);
                }

                if (!string.IsNullOrEmpty(uiImage_id))
                {
                    _output.Write(3, uiImage_id);
                }
            }
        }
    }
}
