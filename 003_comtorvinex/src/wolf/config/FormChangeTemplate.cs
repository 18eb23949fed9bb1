/*
 * Holds a form-change template made of an id, effect ids, per-type timing lists, four single
 * timing floats and extension pairs, and converts it to and from the keyed stream format. The
 * effects property turns the effect ids into EffectTemplate objects through the GameConfig
 * database reached by GetDb, and keeps the result. Read keys and write keys must match one for
 * one.
 */
namespace com.torvinex.wolf.config {
  using JsonFx.Json;
  using raksha;
  using raksha.impl;

  public class FormChangeTemplate : RakshaItem {
    
    [System.ComponentModel.DefaultValueAttribute("")]
    public string id = string.Empty;
    
    public string[] effects_id = new string[0];
    
    /// <summary>
    /// Filled on the first read of effects and reused afterwards.
    /// </summary>
    private EffectTemplate[] _effects;
    
    public TransformedTypeTimeTemplate[] ChangeTimes = new TransformedTypeTimeTemplate[0];
    
    public TransformedTypeTimeTemplate[] ChangePauseTimes = new TransformedTypeTimeTemplate[0];
    
    [System.ComponentModel.DefaultValueAttribute(0F)]
    public float ChangeToAltTime;
    
    [System.ComponentModel.DefaultValueAttribute(0F)]
    public float ChangeToMainTime;
    
    [System.ComponentModel.DefaultValueAttribute(0F)]
    public float ChangeToAltPauseTime;
    
    [System.ComponentModel.DefaultValueAttribute(0F)]
    public float ChangeToMainPauseTime;
    
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
    
    public FormChangeTemplate() {
    }
    
    public FormChangeTemplate(RakshaRoot root) : 
            base(root) {
    }
    
    /// <summary>
    /// JsonIgnore keeps this resolved list out of JSON output, so only effects_id is serialized.
    /// </summary>
    [JsonIgnore()]
    public EffectTemplate[] effects {
      get {
        // The lookup runs once, and editing effects_id later does not refresh the cached array; a
        // null result makes the lookup run again on the next access.
        if ((this._effects == null)) {
          this._effects = this.GetDb<GameConfig>().GetEffectsList(this.effects_id);
        }
        return this._effects;
      }
    }
    
    /// <summary>
    /// Keys are not in declaration order: 2 to 5 are the floats, 6 is effects_id, and 9 and 10 are
    /// the timing lists, while 7 and 8 fall to Skip like any unknown key.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
        case 1:
          this.id = _input.ReadString();
          break;
        case 2:
          this.ChangeToAltTime = _input.ReadFloat();
          break;
        case 3:
          this.ChangeToMainTime = _input.ReadFloat();
          break;
        case 4:
          this.ChangeToAltPauseTime = _input.ReadFloat();
          break;
        case 5:
          this.ChangeToMainPauseTime = _input.ReadFloat();
          break;
        case 6:
          this.effects_id = _input.ReadStrings();
          break;
        case 9:
          this.ChangeTimes = ((TransformedTypeTimeTemplate[])(_input.ReadObjects(typeof(TransformedTypeTimeTemplate))));
          break;
        case 10:
          this.ChangePauseTimes = ((TransformedTypeTimeTemplate[])(_input.ReadObjects(typeof(TransformedTypeTimeTemplate))));
          break;
        case 100:
          this.extensions = ((StringKeyStringValuePair[])(_input.ReadObjects(typeof(StringKeyStringValuePair))));
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(ProtoOutput _output) {
      if ((string.IsNullOrEmpty(this.id) == false)) {
        _output.Write(1, this.id);
      }
      if ((this.ChangeToAltTime != 0F)) {
        _output.Write(2, this.ChangeToAltTime);
      }
      if ((this.ChangeToMainTime != 0F)) {
        _output.Write(3, this.ChangeToMainTime);
      }
      if ((this.ChangeToAltPauseTime != 0F)) {
        _output.Write(4, this.ChangeToAltPauseTime);
      }
      if ((this.ChangeToMainPauseTime != 0F)) {
        _output.Write(5, this.ChangeToMainPauseTime);
      }
      // Effect ids are written without a null check, while the object arrays below are written
      // only when not null.
      _output.Write(6, this.effects_id);
      if ((this.ChangeTimes != null)) {
        _output.Write(9, this.ChangeTimes);
      }
      if ((this.ChangePauseTimes != null)) {
        _output.Write(10, this.ChangePauseTimes);
      }
      if ((this.extensions != null)) {
        _output.Write(100, this.extensions);
      }
    }
  }
}
