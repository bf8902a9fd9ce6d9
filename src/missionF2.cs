/*
 * Destroys up to five targets on contact and passes progress to the Role object. Each destroyed
 * target adds one to hitSuccess on Role's missionF1 and clears roleMove's hold and holderPlus's
 * holdNormal and holdTarget; these components are found by name at run time. Start must fill
 * targetS before any collision.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class missionF2 : MonoBehaviour
{
	public GameObject target1;

	public GameObject target2;

	public GameObject target3;

	public GameObject target4;

	public GameObject target5;

	public int targetCounter;

	private object targetS;

	public void Start()
	{
		targetS = new Array(target1, target2, target3, target4, target5);
	}

	public void Update()
	{
	}

	public void OnCollisionEnter(Collision collision)
	{
		// Only the first targetCounter slots are checked; a destroyed slot tests false, so each
		// target counts once. This hitSuccess step is how missionF1's hitSuccess can pass its own
		// targetCounter.
		for (int num = 0; num < targetCounter; num = checked(num + 1))
		{
			if (RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "targetS", new object[1] { num })) && RuntimeServices.EqualityOperator(collision.gameObject, RuntimeServices.GetSlice(this, "targetS", new object[1] { num })))
			{
				object slice = RuntimeServices.GetSlice(this, "targetS", new object[1] { num });
				if (!(slice is UnityEngine.Object))
				{
					slice = RuntimeServices.Coerce(slice, typeof(UnityEngine.Object));
				}
				UnityEngine.Object.Destroy((UnityEngine.Object)slice);
				RuntimeServices.SetProperty(GameObject.Find("Role").GetComponent("missionF1"), "hitSuccess", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(GameObject.Find("Role").GetComponent("missionF1"), "hitSuccess"), 1));
				RuntimeServices.SetProperty(GameObject.Find("Role").GetComponent("roleMove"), "hold", false);
				RuntimeServices.SetProperty(GameObject.Find("Role").GetComponent("holderPlus"), "holdNormal", false);
				RuntimeServices.SetProperty(GameObject.Find("Role").GetComponent("holderPlus"), "holdTarget", false);
			}
		}
	}
}
