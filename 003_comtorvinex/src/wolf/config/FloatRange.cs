/*
 * Stores a min and max float pair and moves it through the keyed stream format, with key 1 for min
 * and key 2 for max; any other key is skipped on read.
 */
namespace com.torvinex.wolf.config {
  using raksha;
  using raksha.impl;

  public class FloatRange : RakshaItem {
    [System.ComponentModel.DefaultValueAttribute(0F)]
    public float min;
    
    [System.ComponentModel.DefaultValueAttribute(0F)]
    public float max;
    
    public FloatRange() {
    }
    
    public FloatRange(RakshaRoot root) : 
            base(root) {
    }
    
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
        case 1:
          this.min = _input.ReadFloat();
          break;
        case 2:
          this.max = _input.ReadFloat();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(ProtoOutput _output) {
      // A zero is left out of the output, so a reader then keeps the field's default of 0.
      if ((this.min != 0F)) {
        _output.Write(1, this.min);
      }
      if ((this.max != 0F)) {
        _output.Write(2, this.max);
      }
    }
  }
}
