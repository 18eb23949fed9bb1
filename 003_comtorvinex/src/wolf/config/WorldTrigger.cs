using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A trigger in a world (a player to attack carries them): the actions it runs. Other keys are
	/// skipped.
	/// </summary>
	public class WorldTrigger : RakshaItem
	{
		public BaseAction[] actions = new BaseAction[0];

		public WorldTrigger()
		{
		}

		public WorldTrigger(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					actions = (BaseAction[])_input.ReadObjects(typeof(BaseAction), BaseAction.ReadAndCreate);
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (actions != null)
			{
				_output.Write(1, (ProtoItem[])actions);
			}
		}
	}
}
