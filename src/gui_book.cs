/*
 * Keeps the book window's state: a 700x481 rect that gui centers and lifts, a scroll position, and
 * a selected story index that starts at -1. Display has an empty body.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class gui_book : MonoBehaviour
{
	public bool display;
	public Rect rect = new Rect(0, 0, 700, 481);
	private Vector2 scroll;
	private UnityScript.Lang.Array runes;
	private int selectedStory = -1;
	private string storyName = string.Empty;
	private string storyText = string.Empty;
	private Texture2D storyPicture;
	private bool completed;

		public virtual void Display(int id)
		{
		}
}
