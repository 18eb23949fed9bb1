namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using com.torvinex.wolf.config;
	using com.torvinex.wolf.langconfig;
	using raksha;

	/// <summary>
	/// Answer to ReqGetCMS: the server's config of the type asked for, or none (null) when the
	/// client already has its version.
	/// </summary>
	public class RespGetCMS : ProtoItem
	{
		[DefaultValue(null)]
		public GameConfig gameConfig;

		[DefaultValue(null)]
		public LangConfig langConfig;

		public RespGetCMS() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					gameConfig = (GameConfig)_input.ReadObject(typeof(GameConfig));
					break;
				case 2:
					langConfig = (LangConfig)_input.ReadObject(typeof(LangConfig));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (gameConfig != null)
			{
				_output.Write(1, gameConfig);
			}
			if (langConfig != null)
			{
				_output.Write(2, langConfig);
			}
		}
	}
}
