/*
 * A lazily created singleton that holds the most recently active dialogue script and prompt, and
 * the last selected entity and alliance project.
 */
using com.torvinex.wolf.config;

public class ConfigLastSeen
{
    public DialogueAction lastActiveDialogScript;
    public PromptAction lastActivePrompt;
    public EntityTemplate lastSelectedEntity;
    public AllianceProjectTemplate lastSelectedProject;

    private static ConfigLastSeen _instance;
    public static ConfigLastSeen Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ConfigLastSeen();
            }
            return _instance;
        }
    }
}
