/*
 * Holds options window state; graphics, sound, music and mouse all start at -1, and Display draws
 * nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class gui_options : MonoBehaviour
{
	public bool display;

	public Rect rect;

	private string title;

	private Texture2D icon;

	private int graphics;

	private float sound;

	private float music;

	private float mouse;

	public gui_options()
	{
		rect = new Rect(0, 0, 250, 250);
		graphics = -1;
		sound = -1;
		music = -1;
		mouse = -1;
	}

	public virtual void Display(int id)
	{
	}

	public virtual void Main()
	{
	}
}
