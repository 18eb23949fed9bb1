/*
 * Describes abilities linked to a health range. It holds a FloatRange, a percentage flag, an ammo
 * count, a list of ability ids and two single ability ids. ReadKey assigns one field per key read
 * from proto input. Write emits only the values that differ from their initializers, so a record
 * read back without a given key keeps that field's initializer. Three [JsonIgnore] properties
 * resolve the stored ids into AbilityTemplate objects through the GameConfig database and keep the
 * results in the private fields declared after the data fields.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class AbilityOnHealthEffect : RakshaItem 
  {
    [DefaultValue(true)]
    public bool percentage = true;
    [DefaultValue(null)]
    public FloatRange healthRange = null;
    [DefaultValue(0L)]
    public uint ammo = 0;
    public string[] abilities_id = new string[0];
    [DefaultValue("")]
    public string abilityFromParent_id = string.Empty;
    [DefaultValue("")]
    public string abilityToParent_id = string.Empty;
    AbilityTemplate[] _abilities = null;
    AbilityTemplate _abilityFromParent = null;
    AbilityTemplate _abilityToParent = null;

    public AbilityOnHealthEffect()
    {
    }

    public AbilityOnHealthEffect(RakshaRoot root) : base(root)
    {
    }
    
    /// <summary>
    /// Cached after the first non-null lookup, so reassigning abilities_id later does not change
    /// what this property returns.
    /// </summary>
    [JsonIgnore]
    public AbilityTemplate[] abilities {
      get {
        
        if (_abilities == null) {
          _abilities = GetDb<GameConfig>().GetAbilitiesList(abilities_id);
        }
        
        return _abilities;
      }
    }
    
    /// <summary>
    /// Unlike the array property, this one calls _IsPropertyDirty with the cached template and the
    /// current id on every read. It looks abilityFromParent_id up again only when that call returns
    /// true.
    /// </summary>
    [JsonIgnore]
    public AbilityTemplate abilityFromParent {
      get {
        
        if (_IsPropertyDirty(_abilityFromParent, abilityFromParent_id)) {
          _abilityFromParent = GetDb<GameConfig>().GetAbilityById(abilityFromParent_id);
        }
        
        return _abilityFromParent;
      }
    }
    
    [JsonIgnore]
    public AbilityTemplate abilityToParent {
      get {
        
        if (_IsPropertyDirty(_abilityToParent, abilityToParent_id)) {
          _abilityToParent = GetDb<GameConfig>().GetAbilityById(abilityToParent_id);
        }
        
        return _abilityToParent;
      }
    }
    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      switch (_key) {
        // healthRange is a nested message read with ReadObject. It stays null when key 1 never
        // arrives.
        case 1:
          // Optional .com.torvinex.wolf.config.FloatRange healthRange = .com.torvinex.wolf.config.AbilityOnHealthEffect.healthRange
          healthRange = (FloatRange)_input.ReadObject(typeof(FloatRange));
          break;
        case 2:
          // Optional bool percentage = .com.torvinex.wolf.config.AbilityOnHealthEffect.percentage
          percentage = _input.ReadBool();
          break;
        case 3:
          // Optional uint32 ammo = .com.torvinex.wolf.config.AbilityOnHealthEffect.ammo
          ammo = _input.ReadUint();
          break;
        case 4: // repeated string abilities
          abilities_id = _input.ReadStrings();
          break;
        case 5:
          // Optional string abilityFromParent = .com.torvinex.wolf.config.AbilityOnHealthEffect.abilityFromParent_id
          abilityFromParent_id = _input.ReadString();
          break;
        case 6:
          // Optional string abilityToParent = .com.torvinex.wolf.config.AbilityOnHealthEffect.abilityToParent_id
          abilityToParent_id = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      if (healthRange != null) {
        _output.Write(1, healthRange);
      }
      // Example: percentage false writes key 2 = false. True writes nothing, and ReadKey then
      // leaves the initializer true in place.
      if (!percentage) {
        _output.Write(2, percentage);
      }
      // ammo is a uint compared with 0L. A count such as 3 is written under key 3, while 0 is
      // omitted and reads back as 0.
      if (ammo != 0L) {
        _output.Write(3, ammo);
      }
      // The id array is passed on every call, with no default check at this level.
      _output.Write(4, abilities_id);
      // Empty parent ids are omitted and read back as the string.Empty initializer.
      if (!string.IsNullOrEmpty(abilityFromParent_id)) {
        _output.Write(5, abilityFromParent_id);
      }
      if (!string.IsNullOrEmpty(abilityToParent_id)) {
        _output.Write(6, abilityToParent_id);
      }
    }
  }
}
