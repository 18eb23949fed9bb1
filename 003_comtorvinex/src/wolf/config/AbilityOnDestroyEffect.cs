/*
 * Holds a list of ability ids and two flags, fills them from keyed proto input one key at a time,
 * and writes them back while leaving out flags that still hold their initial values. The abilities
 * property turns the stored ids into AbilityTemplate objects through the GameConfig database the
 * first time it is read, then returns that same array on later reads.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class AbilityOnDestroyEffect : RakshaItem 
  {
    [DefaultValue(false)]
    public bool giveExtraMana = false;
    [DefaultValue(true)]
    public bool useOriginalCaster = true;
    public string[] abilities_id = new string[0];
    AbilityTemplate[] _abilities = null;

    public AbilityOnDestroyEffect()
    {
    }

    public AbilityOnDestroyEffect(RakshaRoot root) : base(root)
    {
    }
    
    /// <summary>
    /// Cached once non-null: if abilities_id is reassigned after the first read, the array already
    /// held in _abilities is still returned.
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
    
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      switch (_key) {
        case 1: // repeated string abilities
          abilities_id = _input.ReadStrings();
          break;
        case 2:
          // Optional bool giveExtraMana = .com.torvinex.wolf.config.AbilityOnDestroyEffect.giveExtraMana
          giveExtraMana = _input.ReadBool();
          break;
        case 4:
          // Optional bool useOriginalCaster = .com.torvinex.wolf.config.AbilityOnDestroyEffect.useOriginalCaster
          useOriginalCaster = _input.ReadBool();
          break;
        // Key 3 has no case here, so it is consumed by Skip like any unrecognised key.
        default:
          _input.Skip();
          break;
      }
    }

    public override void Write(ProtoOutput _output)
    {
      _output.Write(1, abilities_id);
      if (giveExtraMana) {
        _output.Write(2, giveExtraMana);
      }
      // Written only when false. A reader that never sees key 4 keeps the initializer true, so
      // true and false both come back unchanged after a round trip.
      if (!useOriginalCaster) {
        _output.Write(4, useOriginalCaster);
      }
    }
  }
}
