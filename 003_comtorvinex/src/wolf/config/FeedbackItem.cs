/*
 * Holds one visual effect asset id and resolves it to a UnityAsset through the GameConfig, keeping
 * the result while _IsPropertyDirty reports it current.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// One feedback of a group: the visual effect it plays.
	/// </summary>
	public class FeedbackItem : RakshaItem
	{
		[DefaultValue("")]
		public string vfx_id = string.Empty;

		[JsonIgnore]
		public UnityAsset vfx
		{
			get
			{
				if (_IsPropertyDirty(_vfx, vfx_id))
				{
					_vfx = GetDb<GameConfig>().GetUnityAssetById(vfx_id);
				}
				return _vfx;
			}
		}
		private UnityAsset _vfx = null;

		public FeedbackItem()
		{
		}

		public FeedbackItem(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					vfx_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// An empty id is not written, and an absent key 1 leaves the string.Empty default.
			if (!string.IsNullOrEmpty(vfx_id))
			{
				_output.Write(1, vfx_id);
			}
		}
	}
}
