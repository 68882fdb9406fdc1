/*
 * Shows one reusable dialog window whose buttons depend on flags set before it opens. Yes/no
 * records the choice in answer and closes the window; ok closes it, and when error is also set it
 * first reloads scene 0. Separately, a timed message banner is drawn on every Display call while
 * messageDelayer stays above zero, whether or not the dialog is open.
 */
using System;
using UnityEngine;

[Serializable]
public class gui_dialogs : MonoBehaviour
{
	public bool display;

	public Rect rect;

	public string title;

	public string label;

	public bool error;

	public bool yesno;

	public bool okcancel;

	public bool ok;

	public bool thanks;

	public bool answer;

	public string message;

	public Rect messageRect;

	public Rect messageBackgroundRect;

	public float messageDelay;

	public float messageDelayer;

	public Texture2D picture;

	public gui_dialogs()
	{
		rect = new Rect(50, 50, 400, 300);
		title = "Dialog";
		messageRect = new Rect(0, 0, 600, 200);
		messageDelay = 3;
	}

	public virtual void Display(int id)
	{
		if (display) rect = GUILayout.Window(id, rect, Window, title);
		DisplayMessage();
	}

	public virtual void Window(int windowID)
	{
		if (picture)
		{
			GUILayout.BeginHorizontal();
			GUILayout.FlexibleSpace();
			GUILayout.Label(picture);
			GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();
		}
		GUILayout.Label(label, core.gui.styleDialogLabel);
		if (yesno)
		{
			GUILayout.BeginHorizontal();
			if (GUILayout.Button(core.gui.textureConfirm))
			{
				answer = true;
				display = false;
			}
			if (GUILayout.Button(core.gui.textureCancel))
			{
				answer = false;
				display = false;
			}
			GUILayout.EndHorizontal();
		}
		else if (ok)
		{
			string okText = language.ok;
			if (thanks) okText = language.thanks;
			if (GUILayout.Button(okText))
			{
				// Reloading level 0 restarts from the first scene, so confirming an error dialog
				// leaves the current scene.
				if (error) Application.LoadLevel(0);
				display = false;
			}
		}
		GUI.DragWindow();
	}

	public virtual void DisplayMessage()
	{
		// Each call subtracts the frame time, so setting messageDelayer to 3 shows the banner for
		// about three seconds' worth of calls.
		if (message != string.Empty && messageDelayer > 0)
		{
			messageDelayer -= Time.deltaTime;
			GUI.Label(messageBackgroundRect, message, core.gui.styleMessageBackground);
			GUI.Label(messageRect, message, core.gui.styleMessage);
		}
	}

	/// <summary>
	/// Clears the text, buttons and picture and resets the height; display, answer and message keep
	/// their values.
	/// </summary>
	public virtual void Reset()
	{
		title = string.Empty;
		label = string.Empty;
		error = false;
		yesno = false;
		okcancel = false;
		ok = false;
		thanks = false;
		picture = null;
		rect.height = 150;
	}

	public virtual void Main()
	{
	}
}
