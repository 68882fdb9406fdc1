using System;
using System.Runtime.CompilerServices;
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
		rect = new Rect((float)50, (float)50, (float)400, (float)300);
		title = "Dialog";
		messageRect = new Rect((float)0, (float)0, (float)600, (float)200);
		messageDelay = 3;
	}

	public virtual void Display(int id)
	{
		if (display) rect = GUILayout.Window(id, rect, new GUI.WindowFunction(((gui_dialogs)this).Window), title, new GUILayoutOption[0]);
		DisplayMessage();
	}

	public virtual void Window(int windowID)
	{
		if ((bool)(UnityEngine.Object)(object)picture)
		{
			GUILayout.BeginHorizontal(new GUILayoutOption[0]);
			GUILayout.FlexibleSpace();
			GUILayout.Label((Texture)picture, new GUILayoutOption[0]);
			GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();
		}
		GUILayout.Label(label, core.gui.styleDialogLabel, new GUILayoutOption[0]);
		if (yesno)
		{
			GUILayout.BeginHorizontal(new GUILayoutOption[0]);
			Texture2D confirmTexture = core.gui.textureConfirm;
			Texture2D cancelTexture = core.gui.textureCancel;
			string yesText = language.yes;
			if (okcancel) yesText = language.ok;
			if (GUILayout.Button((Texture)confirmTexture, new GUILayoutOption[0]))
			{
				answer = true;
				display = false;
			}
			string noText = language.no;
			if (okcancel) noText = language.cancel;
			if (GUILayout.Button((Texture)cancelTexture, new GUILayoutOption[0]))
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
			if (GUILayout.Button(okText, new GUILayoutOption[0]))
			{
				if (error) Application.LoadLevel(0);
				display = false;
			}
		}
		GUI.DragWindow();
	}

	public virtual void DisplayMessage()
	{
		if (message != string.Empty && messageDelayer > 0)
		{
			messageDelayer -= Time.deltaTime;
			GUI.Label(messageBackgroundRect, message, core.gui.styleMessageBackground);
			GUI.Label(messageRect, message, core.gui.styleMessage);
		}
	}

	public virtual void Reset()
	{
		title = string.Empty;
		label = string.Empty;
		error = false;
		yesno = false;
		okcancel = false;
		ok = false;
		yesno = false;
		thanks = false;
		picture = null;
		rect.height = (float)150;
	}

	public virtual void Main()
	{
	}
}
