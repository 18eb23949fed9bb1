/*
 * Describes a drag between two DragPoint values, with a sprite looked up by id in GameConfig. It
 * is serialized as a nested object under key 40 after the BaseAction fields. The _rwself flag
 * chooses the pass: the outer one hands other keys to BaseAction, and the inner one handles keys 1
 * to 3.
 */
using raksha;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class DemonstrateDragAction : BaseAction
	{

		public DemonstrateDragAction()
		{
		}

		public DemonstrateDragAction(RakshaRoot root): base(root)
		{
		}

		[DefaultValue("")]
		public string sprite_id = string.Empty;

		private ScalingSprite _sprite;
		[JsonIgnore]
		public ScalingSprite sprite
		{
			get
			{
				// The sprite is fetched from GameConfig again only when _IsPropertyDirty flags the
				// cached sprite against sprite_id, so repeated reads reuse the cached one.
				if(_IsPropertyDirty(_sprite, sprite_id)) {
					_sprite = GetDb<GameConfig>().GetScalingSpriteById(sprite_id);
				}

				return _sprite;
			}
		}

		[DefaultValue(null)]
		public DragPoint start;

		[DefaultValue(null)]
		public DragPoint finish;
		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					case 1:
						start = DragPoint.ReadAndCreate(_input);
						break;
					case 2:
						finish = DragPoint.ReadAndCreate(_input);
						break;
					case 3:
						sprite_id = _input.ReadString();
						break;
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 40) {
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
			} else {
 				base.ReadKey(_key, _input);
 			}	
		}

		public override void Write(ProtoOutput _output)
		{
			if (!_rwself) {
				base.Write(_output);
				_rwself = true;
				_output.Write(40, this);
				_rwself = false;
				return;
			}
			// Null points are left out, so they stay null after a read.
			if (start != null) {
				_output.Write(1, start);
			}
			if (finish != null) {
				_output.Write(2, finish);
			}
			if (!string.IsNullOrEmpty(sprite_id)) {
				_output.Write(3, sprite_id);
			}
		}
	}

}
