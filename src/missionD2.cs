/*
 * Counts a delivery when this object collides with one of its first targetCounter targets. The
 * target is destroyed, the Role object's missionD1.hitSuccess rises by one, and hold flags on
 * Role's roleMove and holderPlus2 are cleared.
 */
using UnityEngine;

[System.Serializable]
public class missionD2 : MonoBehaviour
{
	public	GameObject	target1;
	public	GameObject	target2;
	public	GameObject	target3;
	public	GameObject	target4;
	public	GameObject	target5;

	private	GameObject[] targetS;
	public	int targetCounter;

	void Start()
	{
		targetS=new GameObject[]{target1,target2,target3,target4,target5};
	}

	void Update()
	{
	
	}

	void OnCollisionEnter(Collision collision)
	{
		for(int	i=0;i<targetCounter;i++)
		{
			if(targetS[i])
	    		if(collision.gameObject==targetS[i])
	        	{
					Destroy(targetS[i]);
					// Role is looked up by name on every hit, so a scene without a Role object
					// throws here.
					GameObject.Find("Role").GetComponent<missionD1>().hitSuccess+=1;
					GameObject.Find("Role").GetComponent<roleMove>().hold=false;
					GameObject.Find("Role").GetComponent<holderPlus2>().holdNormal=false;
					GameObject.Find("Role").GetComponent<holderPlus2>().holdTargetA=false;
					GameObject.Find("Role").GetComponent<holderPlus2>().holdTargetB=false;
	        	}
	    }
	}
}
