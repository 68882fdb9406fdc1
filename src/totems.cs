/*
 * Holds the totem objects and refreshes each one in turn; the other methods return zero or do
 * nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class totems : MonoBehaviour
{
	public totem[] lu;

	public Material ghost;

	public virtual void Refresh()
	{
		for (int i = 0; i < lu.Length; i++)
		{
			lu[i].Refresh();
		}
	}

	public virtual int GetTotemByScore()
	{
		return 0;
	}

	public virtual void Reset()
	{
	}

	public virtual void Main()
	{
	}
}
