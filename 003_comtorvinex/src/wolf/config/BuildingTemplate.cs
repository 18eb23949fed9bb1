using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A building, looked up by id, with its prefab. Other keys are skipped.
	/// </summary>
	public class BuildingTemplate : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		[DefaultValue("")]
		public string prefab_id = string.Empty;

		public BuildingTemplate()
		{
		}

		public BuildingTemplate(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					prefab_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(id))
			{
				_output.Write(1, id);
			}
			if (!string.IsNullOrEmpty(prefab_id))
			{
				_output.Write(2, prefab_id);
			}
		}

		[JsonIgnore]
		public UnityAsset prefab
		{
			get
			{
				if ( _IsPropertyDirty(_prefab, prefab_id) )
				{
					_prefab = GetDb<GameConfig>().GetUnityAssetById(prefab_id);
				}
				return _prefab;
			}
		}
		private UnityAsset _prefab = null;
	}
}
