/*
 * Holds inventory window state: its position, an artifacts array, a used string and some flags.
 * Display draws nothing, so setting display has no visible effect here.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gui_inventory : MonoBehaviour
{
	public bool display;

	public Rect rect;

	private string title;

	private Texture2D icon;

	private Vector2 scroll;

	public UnityScript.Lang.Array artifacts;

	public bool none;

	public string used;

	private bool gifts;

	public gui_inventory()
	{
		rect = new Rect(0, 0, 520, 430);
		used = string.Empty;
	}

	public virtual void Display(int id)
	{
	}

	public virtual void Main()
	{
	}
}
