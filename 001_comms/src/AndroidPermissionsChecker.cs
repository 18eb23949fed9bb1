/*
 * Checks whether the current Android activity holds a configured set of permissions and, if any is
 * missing, asks for them until they are granted. A lazily created singleton gets the Unity
 * player's current activity once, and CheckForPermissions tests each permission through it. If all
 * are held it completes at once; otherwise it sends a request. The request stores one success and
 * one failure callback, and OnPermit or NotPermit runs the matching one and then clears both. On
 * failure a dialog is shown, and closing it sends the same request again with the same completion
 * action.
 */
using System;
using System.Linq;
using UnityEngine;

public class AndroidPermissionsChecker : MonoBehaviour
{
    private static AndroidPermissionsChecker _instance;
    private AndroidJavaObject plugin;
    private Action permitCallBack; 
    private Action notPermitCallBack;

    public static AndroidPermissionsChecker Instance
    {
        get
        {
            EnsureInit();
            return _instance;
        }
    }

    /// <summary>
    /// Creates and initialises the instance only on first use, so Init runs once for it.
    /// </summary>
    public static void EnsureInit()
    {
        if (_instance == null)
        {
            _instance = AppUtils.GetOrCreateStaticGameObject<AndroidPermissionsChecker>(nameof(AndroidPermissionsChecker));
            _instance.Init();
        }
    }

    public void Init()
    {
        Logger.InfoCh("plugins", " Init AndroidPermissionsChecker");
        var activityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // If this yields no activity, plugin stays null, IsPermitted reports false and no request
        // is sent, so onComplete is never invoked.
        plugin = activityClass.GetStatic<AndroidJavaObject>("currentActivity");
    }

    public void CheckForPermissions(Action onComplete = null)
    {
        Logger.InfoCh("plugins", " CheckForPermissions");

        var permissions = GetPermissions();
        // All stops at the first missing permission.
        var permitted = permissions.All(IsPermitted);

        if (!permitted)
        {
            RequestPermissions(permissions, onComplete);
        }
        else
        {
            onComplete?.Invoke();
        }
    }

    private string[] GetPermissions()
    {
        string[] permissions = Config.SharedBaked.globals.androidPermissions;

        // An empty configured list falls back to the two storage permissions below.
        if (permissions.Length <= 0)
        {
            permissions = new string[] {
                "android.permission.READ_EXTERNAL_STORAGE",
                "android.permission.WRITE_EXTERNAL_STORAGE"
            };
        }

        Logger.InfoCh("plugins", "App Android CheckForPermissions " + string.Join(", ", permissions));
        return permissions;
    }

    private bool IsPermitted(string permission)
    {
        return plugin != null && plugin.Call<bool>("hasPermission", permission);
    }

    private void RequestPermissions(string[] permissions, Action onComplete)
    {
        ArrayUtils.ForEach<string>(permissions, perm => Logger.InfoCh("plugins", "RequestPermissions " + perm));
        // Success goes straight to onComplete, while a refusal opens the explanatory dialog
        // instead.
        RequestPermissions(permissions, onComplete, () =>
        {
            PermissionDialog(permissions, onComplete);
        });
    }

    private void RequestPermissions(string[] permissions, Action onPermit, Action notPermit)
    {
        if (plugin == null) return;

        // Only one pending request is tracked, so a second request made before a reply replaces
        // these callbacks.
        permitCallBack = onPermit;
        notPermitCallBack = notPermit;
        plugin.Call("requestPermission", new object[] { permissions });
    }

    private void PermissionDialog(string[] permissions, Action onComplete)
    {
        var d = BasicDialog.Show(new BasicDialog.DialogData("title-headline-2")
        {
            Title = Lang.Tran("required-permissions-fail-title", "Transformers: Earth Wars", true),
            Headline = " ",
            Body = Lang.Tran("required-permissions-fail-body", "We require access to your phone's storage to download and install the content needed to play. Please select ALLOW to continue. Selecting DENY will close the game.", true)
        });

        d.Label.fontSize = 40;
        d.Label.GetComponent<UIWidget>().height = 90;
        d.Label.transform.localPosition = new Vector3(d.Label.transform.localPosition.x, -60f, d.Label.transform.localPosition.z);
        // Closing goes back through the logging overload, so every refusal leads to another dialog
        // and another request until permission is given.
        d.Closed += (dialog) => {
            RequestPermissions(permissions, onComplete);
        };
        d.AddButton(Lang.Tran("continue-caps", "CONTINUE", true) , d.Close);
    }

    private void OnPermit()
    {
        Logger.InfoCh("plugins", "Permissions permitted");
        permitCallBack?.Invoke();
        // Cleared after the callback runs so that a later reply cannot fire it again.
        ResetCallBacks();
    }

    private void NotPermit()
    {
        Logger.InfoCh("plugins", "Permissions not permitted");
        notPermitCallBack?.Invoke();
        ResetCallBacks();
    }

    private void ResetCallBacks()
    {
        notPermitCallBack = null;
        permitCallBack = null;
    }
}
