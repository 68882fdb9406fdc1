/*
 * Display and Main are empty, so this component draws nothing.
 */
using UnityEngine;
using System;

[Serializable]
public class gui_tooltip : MonoBehaviour
{
	virtual public void Display()
	{
	}

	virtual public void Main()
	{
	}
}
