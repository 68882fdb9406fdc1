using System;
using UnityEngine;

/// <summary>
/// The social network component that network adds by name and keeps in network.sapi; nothing
/// calls a member of it.
/// </summary>
[Serializable]
public class network_sapi : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
