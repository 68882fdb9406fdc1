/*
 * Creates the two network helper components on this object at Start and keeps them in static
 * fields; Load then asks the actions helper to read the stored player profile.
 */
using System;
using UnityEngine;

[Serializable]
public class network : MonoBehaviour
{
	private string TAG_RESULT = "result:";

	private string TAG_ERROR = "error:";

	private string TAG_MSG = "msg:";

	[NonSerialized]
	public static network_sapi sapi;

	[NonSerialized]
	public static network_actions actions;

	public virtual void Start()
	{
		sapi = gameObject.AddComponent("network_sapi") as network_sapi;
		actions = gameObject.AddComponent("network_actions") as network_actions;
	}

	public virtual void Load()
	{
		actions.GetPlayerInfo(true);
	}

	public virtual void Main()
	{
	}
}
