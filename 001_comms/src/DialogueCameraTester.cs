/*
 * Keeps one scene object that owns a dialogue camera manager, so dialogue camera configs can be
 * previewed in the editor as well as in play mode. Instance looks for an existing component on the
 * active scene's root objects or their children, and otherwise creates a new object. Awake
 * registers the component and adds and sets up the manager. The camera accessors return null until
 * that manager exists, and Cleanup clears the config before it destroys the object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using drarara;
using com.torvinex.wolf.config;

[ExecuteInEditMode]
public class DialogueCameraTester : MonoBehaviour {
    static DialogueCameraTester instance;

    /// <summary>
    /// The search doesn't stop at the first match, so when several root objects carry the
    /// component, the last one found in root order wins.
    /// </summary>
    public static DialogueCameraTester Instance
    {
        get
        {
            if (instance == null)
            {
                if (SceneManager.GetActiveScene().GetRootGameObjects() != null)
                {
                    foreach (GameObject gameObject in SceneManager.GetActiveScene().GetRootGameObjects())
                    {
                        DialogueCameraTester component = gameObject.GetComponent<DialogueCameraTester>();
                        if (component == null)
                        {
                            component = gameObject.GetComponentInChildren<DialogueCameraTester>();
                            if (component != null)
                            {
                                instance = component;
                                Debug.Log("<color=magenta>Found existing instance of DialogueCameraTester</color>");
                            }
                        }
                        else
                        {
                            instance = component;
                            Debug.Log("<color=magenta>Found existing instance of DialogueCameraTester</color>");
                        }
                    }
                }
                if (instance == null)
                {
                    GameObject DialogueCameraTesterObject = new GameObject("DialogueCameraTester");
                    // AddComponent runs Awake, which already sets instance and creates the camera
                    // manager.
                    instance = DialogueCameraTesterObject.AddComponent<DialogueCameraTester>();
                }
            }
            return instance;
        }
    }

    DialoguePromptCameraManager dialoguePromptCameraManager;

    public static void Cleanup()
    {
        if (instance != null)
        {
            instance.SetCameraConfig(null);

            // Destroy is only allowed while playing. In edit mode the object has to be removed
            // with DestroyImmediate.
            if (Application.isPlaying)
            {
                Destroy(instance.gameObject);
            }
            else
            {
                DestroyImmediate(instance.gameObject);
            }
            instance = null;
        }
    }

    /// <summary>
    /// Each Awake replaces any instance found earlier and adds a fresh manager component to its own
    /// object.
    /// </summary>
    private void Awake()
    {
        instance = this;

        dialoguePromptCameraManager = gameObject.AddComponent<DialoguePromptCameraManager>();
        dialoguePromptCameraManager.Setup();
    }

    public void SetCameraConfig(DialogCameraConfig cameraConfig)
    {
        if (dialoguePromptCameraManager != null)
        {
            dialoguePromptCameraManager.SetCameraConfig(cameraConfig);
        }
    }

    /// <summary>
    /// This and the two position and rotation getters return null when Awake hasn't added the
    /// manager.
    /// </summary>
    public Camera GetCamera()
    {
        if (dialoguePromptCameraManager != null)
        {
            return dialoguePromptCameraManager.DialogCamera;
        }
        return null;
    }

    public Vector3? GetCameraPosition()
    {
        if (dialoguePromptCameraManager != null)
        {
            return dialoguePromptCameraManager.GetCameraPosition();
        }
        return null;
    }

    public Vector3? GetCameraRotation()
    {
        if (dialoguePromptCameraManager != null)
        {
            return dialoguePromptCameraManager.GetCameraRotation();
        }
        return null;
    }
}
