/*
 * Asks the player whether to record the coming battle and passes the answer to the supplied
 * callback. With no callback, only a debug line is logged. When the device cannot record, the
 * callback gets false at once and no dialog is shown. Each button logs a message and tracks the
 * same analytics event before passing on its answer.
 */
using SAScreenRecording;
using System;
using System.Collections.Generic;


public class ScreenRecordingUI : BaseDialog
{
	public static void Show(Action<bool> recordBattleResult)
	{
		if (recordBattleResult == null)
		{
			Logger.DebugCh("screenrecording", new object[]
			{
				"Can't show record battle without a listener"
			});
			return;
		}
		if (!ScreenRecording.CanRecordScreen)
		{
			// Called before Show returns, so callers must handle a callback that fires
			// synchronously.
			recordBattleResult(false);
			return;
		}
		BasicDialog.DialogData dialogData = new BasicDialog.DialogData("record-battle");
		dialogData.Title = Lang.Tran("screen-recording-title", null, true);
		dialogData.Headline = Lang.Tran("screen-recording-headline", null, true);
		dialogData.Body = Lang.Tran("screen-recording-desc", null, true);
		// Keys are the translated labels, so identical translations for yes and no would make the
		// second Add throw.
		Dictionary<string, Action> buttons = new Dictionary<string, Action>();
		buttons.Add(Lang.Tran("no", null, true), delegate
		{
			ScreenRecordingUI.OnDisableScreenRecording();
			recordBattleResult(false);
		});
		buttons.Add(Lang.Tran("yes", null, true), delegate
		{
			ScreenRecordingUI.OnEnableScreenRecording();
			recordBattleResult(true);
		});
		dialogData.Buttons = buttons;
		Logger.DebugCh("screenrecording", new object[]
		{
			"Showing screen recording Dialog"
		});
		BasicDialog.Show(dialogData);
	}

	private static void OnEnableScreenRecording()
	{
		Analytics.TrackEvent("app.view", "app_funnel_page", "replay");
		Logger.DebugCh("screenrecording", new object[]
		{
			"Screen recording enabled for session"
		});
	}

	private static void OnDisableScreenRecording()
	{
		Logger.DebugCh("screenrecording", new object[]
		{
			"Screen recording disabled for session"
		});
		Analytics.TrackEvent("app.view", "app_funnel_page", "replay");
	}
}
