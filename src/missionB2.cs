/*
 * Destroys each listed target this object touches and credits it to missionB1 on the object named
 * Role, then clears hold flags there.
 */
using UnityEngine;

[System.Serializable]
public class missionB2 : MonoBehaviour {

	public GameObject target1, target2, target3, target4, target5;
	public int targetCounter;
	private GameObject[] targetS;
	
	public void Start () {
		targetS = new GameObject[] { target1, target2, target3, target4, target5 };
	}
	
	public void Update () {
	
	}
	
	public void OnCollisionEnter(Collision collision) {
	
		// targetCounter must stay at five or below. Destroyed entries test false and are skipped.
		for (var i = 0; i < targetCounter; i++) {
			if (targetS[i] && collision.gameObject == targetS[i]) {
				Destroy(targetS[i]);
				GameObject.Find("Role").GetComponent<missionB1>().hitSuccess += 1;
		
				GameObject.Find("Role").GetComponent<roleMove>().hold = false;
				GameObject.Find("Role").GetComponent<holderPlus>().holdNormal = false;
				GameObject.Find("Role").GetComponent<holderPlus>().holdTarget = false;
			}
		}
	}
}
