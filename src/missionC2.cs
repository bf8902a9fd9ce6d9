/*
 * Counts main targets: each listed target this object collides with is destroyed, adds one to hit
 * in the missionC1 on the object named Role, and clears that object's hold flags.
 */
using UnityEngine;

[System.Serializable]
//三关剩余目标方块的破坏数量
public class missionC2 : MonoBehaviour {
	public GameObject target1,target2,target3,target4,target5;
	
	public int targetCounter;
	private GameObject[] targetS;
	
	public void Start () {
		targetS = new GameObject[]{target1,target2,target3,target4,target5};
	}

	public void Update () {

	}
	
	public void OnCollisionEnter (Collision collision) {
		//检测碰撞
		for(var i=0;i<targetCounter;i++){
			// targetCounter bounds the five slots, so it must not exceed 5.
			if(targetS[i] && collision.gameObject==targetS[i]){
				//目标方块被破坏
				Destroy(targetS[i]);
				//提高任务得分
				GameObject.Find("Role").GetComponent<missionC1>().hit += 1;
				
				GameObject.Find("Role").GetComponent<roleMove>().hold = false;
				GameObject.Find("Role").GetComponent<holderPlus3>().holdNormal = false;
				GameObject.Find("Role").GetComponent<holderPlus3>().holdTargetA = false;
				GameObject.Find("Role").GetComponent<holderPlus3>().holdTargetB = false;
			}
		}
	}
}
