using com.torvinex.wolf.config;

/// <summary>
/// Config actions run one after another: Current is the one running (null once all have run),
/// Next moves on.
/// </summary>
public class ActionSequence
{
	private readonly BaseAction[] actions;
	private int index;

	public ActionSequence(BaseAction[] actions)
	{
		this.actions = actions;
	}

	public BaseAction Current
	{
		get { return index < actions.Length ? actions[index] : null; }
	}

	public void Next()
	{
		index++;
	}
}
