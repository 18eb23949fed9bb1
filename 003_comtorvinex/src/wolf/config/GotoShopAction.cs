/*
 * Points at a shop category by id, resolved on demand from GameConfig. It serializes that id as
 * key 1 in a nested object under key 38 after the BaseAction fields.
 */
using raksha;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class GotoShopAction : BaseAction
	{

		public GotoShopAction()
		{
		}

		public GotoShopAction(RakshaRoot root): base(root)
		{
		}

		[DefaultValue("")]
		public string shopCategory_id = string.Empty;

		private ShopCategory _shopCategory;
		[JsonIgnore]
		public ShopCategory shopCategory
		{
			get
			{
				// The cache is refreshed through GetShopCategoryById only when _IsPropertyDirty
				// reports it out of step with shopCategory_id.
				if(_IsPropertyDirty(_shopCategory, shopCategory_id)) {
					_shopCategory = GetDb<GameConfig>().GetShopCategoryById(shopCategory_id);
				}

				return _shopCategory;
			}
		}
		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					case 1:
						shopCategory_id = _input.ReadString();
						break;
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 38) {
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
				_output.Write(38, this);
				_rwself = false;
				return;
			}
			if (!string.IsNullOrEmpty(shopCategory_id)) {
				_output.Write(1, shopCategory_id);
			}
		}
	}

}
