using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// An action (a prompt, a dialogue, a camera move, ...). Each subclass writes the base fields,
	/// then its own fields in one nested block under its subtype key; ReadAndCreate picks the
	/// subclass from that key.
	/// </summary>
	public class BaseAction : RakshaItem, DerivedRakshaItem
	{
		public BaseAction()
		{
		}

		public BaseAction(RakshaRoot root) : base(root)
		{
		}

		/// <summary>
		/// Reads the record that comes next (a field's value or an array element) as the subclass
		/// whose subtype key it holds, or as a plain BaseAction when it holds none.
		/// </summary>
		public static BaseAction ReadAndCreate(ProtoInput _input)
		{
			ProtoInput.CheckpointItem checkpoint = _input.StartCheckPoint();
			BaseAction result = null;
			while (result == null)
			{
				int key = _input.ReadFieldHeader();
				if (key == 0)
				{
					break;
				}
				switch (key)
				{
					case 12: result = new PromptAction(); break;
					case 14: result = new GotoHomeworldAction(); break;
					case 15: result = new GotoCampaignAction(); break;
					case 17: result = new WorldAbilityAction(); break;
					case 30: result = new DialogCameraAction(); break;
					case 36: result = new CloseDialogAction(); break;
					case 37: result = new ShowNewsFeedStoryAction(); break;
					case 38: result = new GotoShopAction(); break;
					case 40: result = new DemonstrateDragAction(); break;
					case 44: result = new WorldBattleParamsAction(); break;
					case 47: result = new EndBattleAction(); break;
					case 49: result = new GotoURLAction(); break;
					case 51: result = new FakeBattleTimeAction(); break;
					case 52: result = new ShowReplayAction(); break;
					case 54: result = new DialogueAction(); break;
					case 56: result = new WorldDeployTroopAction(); break;
					case 57: result = new WorldWaitAction(); break;
					default: _input.Skip(); break;
				}
			}
			if (result == null)
			{
				result = new BaseAction();
			}
			_input.RestoreCheckpoint(checkpoint);
			_input.ReadObject(result);
			return result;
		}
	}
}
