/*
 * Drives chapter 3's scenery on every Update. It spins the first selfRollCounnter selfRoll
 * objects, moves shipB1B along +z to 800, and moves three ships along +x without limit. It bobs
 * twelve balloons between 100 above and 100 below the height each had at Start, and moves three
 * satellites round fixed circles in the xz plane. A satellite stops while the Role's holderPlus3
 * reports it held: satellite1 by holdTargetA, satellite2_1 by holdTargetB and satellite2_2 by
 * holdTargetC, the same order Levels uses for groups A, B and C.
 */
using UnityEngine;

[System.Serializable]
public class chapter3AI : MonoBehaviour {
	public GameObject shipB1B;
	public GameObject shipB2R_1;
	public GameObject shipB2R_2;
	public GameObject shipB2R_3;
	//self
	public GameObject selfRoll1;
	public GameObject selfRoll2;
	public GameObject selfRoll3;
	public GameObject selfRoll4;
	public GameObject selfRoll5;
	public GameObject selfRoll6;
	public GameObject selfRoll7;
	public GameObject selfRoll8;
	public GameObject selfRoll9;
	public GameObject selfRoll10;
	public GameObject selfRoll11;
	public GameObject selfRoll12;
	public GameObject selfRoll13;
	public GameObject selfRoll14;
	public GameObject selfRoll15;
	public GameObject selfRoll16;
	public GameObject selfRoll17;
	public GameObject selfRoll18;
	public GameObject selfRoll19;
	public GameObject selfRoll20;
	private GameObject[] selfRollS;
	/// <summary>
	/// Must be from 0 to 20, the length of selfRollS.
	/// </summary>
	public int selfRollCounnter = 0;

	public GameObject satellite2_1;
	public GameObject satellite2_2;
	public GameObject satellite1;
	public GameObject balloon1;
	public GameObject balloon2;
	public GameObject balloon3;
	public GameObject balloon4;
	public GameObject balloon5;
	public GameObject balloon6;
	public GameObject balloon7;
	public GameObject balloon8;
	public GameObject balloon9;
	public GameObject balloon10;
	public GameObject balloon11;
	public GameObject balloon12;
	/// <summary>
	/// Balloons 1 to 6 start rising (0) and balloons 7 to 12 start sinking (1).
	/// </summary>
	private int[] flag = {0,0,0,0,0,0, 1,1,1,1,1,1};
	private GameObject[] balloonS;
	private float[] balloonP;//position

	//SATELLITE
	private Quaternion s1Rotation;
	private Vector3 s1Position;
	private float s1Roll = 0;
	private Quaternion s2Rotation;
	private Vector3 s2Position;
	private float s2Roll = 0;
	private Quaternion s3Rotation;
	private Vector3 s3Position;
	private float s3Roll = 0;

	public void Start(){
		//self
		selfRollS = new GameObject[] {selfRoll1, selfRoll2, selfRoll3, selfRoll4, selfRoll5, selfRoll6, selfRoll7, selfRoll8, selfRoll9, selfRoll10, selfRoll11, selfRoll12, selfRoll13, selfRoll14, selfRoll15, selfRoll16, selfRoll17, selfRoll18, selfRoll19, selfRoll20};

		//---------------------
		balloonS = new GameObject[] {balloon1, balloon2, balloon3, balloon4, balloon5, balloon6, balloon7, balloon8, balloon9, balloon10, balloon11, balloon12};
		// Centre heights are read once at Start, so the balloons must be in place before it runs.
		balloonP = new float[] {balloon1.transform.position.y, balloon2.transform.position.y, balloon3.transform.position.y, balloon4.transform.position.y, balloon5.transform.position.y, balloon6.transform.position.y, balloon7.transform.position.y, balloon8.transform.position.y,                                 balloon9.transform.position.y, balloon10.transform.position.y, balloon11.transform.position.y, balloon12.transform.position.y};
	}
	public void Update(){
		//self
		for(int selfI = 0;selfI<selfRollCounnter;selfI += 1)
			selfRollS[selfI].transform.Rotate(0.25f, 0.25f, 0);
		if(shipB1B.transform.position.z >= 800)
		{
		}
		else
			shipB1B.transform.Translate(0, 0, 0.05f ,Space.World);
		shipB2R_1.transform.Translate(0.05f, 0, 0 ,Space.World);
		shipB2R_2.transform.Translate(0.05f, 0, 0 ,Space.World);
		shipB2R_3.transform.Translate(0.05f, 0, 0 ,Space.World);
		//BALLOON PART.JS 03.25
		for(int i = 0;i<12;i += 1)
		{
			// Trace: from a centre of 0 with flag at 0, a balloon rises 0.1 a frame until it
			// passes 100, about 1000 frames. It then sinks until below -100 and flips back.
			if(balloonS[i].transform.position.y < balloonP[i] + 100 && flag[i]==0)
				balloonS[i].transform.Translate(0,0.1f,0,Space.World);
			if(balloonS[i].transform.position.y > balloonP[i] + 100 && flag[i]==0)
				flag[i] = 1;
			if(balloonS[i].transform.position.y > balloonP[i] - 100 && flag[i]==1)
				balloonS[i].transform.Translate(0,-0.1f,0,Space.World);
			if(balloonS[i].transform.position.y < balloonP[i] - 100 && flag[i]==1)
				flag[i] = 0;
		}
		//SATELLITI.JS
		if(GameObject.Find("Role").GetComponent<holderPlus3>().holdTargetB == false)
			if(satellite2_1)
			{
				// Orbit of radius 600 about (-200, 80, 900), with the angle falling 0.02 degree a
				// frame. Roll 0 puts it at (-200, 80, 1500), and -90, after 4500 frames, at (-800,
				// 80, 900). A full turn of about 18000 frames resets the angle to 0.
				if(s2Roll > -360)
				{
					s2Rotation = Quaternion.Euler(0, s2Roll, 0);
					s2Position =  s2Rotation * new Vector3(0, 0, 600) + new Vector3(-200, 80, 900);
					satellite2_1.transform.rotation = s2Rotation;
					// The Rotate after setting the rotation turns the model relative to its orbit
					// heading, not the world.
					satellite2_1.transform.Rotate(0, -90,90);
					satellite2_1.transform.position = s2Position;
					s2Roll -= 0.02f;
				}
				else if(s2Roll <= -360)
					s2Roll=0;
			}
		// Role is found and its holderPlus3 read every frame for each satellite. The Role must
		// therefore carry a holderPlus3, which Levels adds only on level 3.
		if(GameObject.Find("Role").GetComponent<holderPlus3>().holdTargetC == false)
			if(satellite2_2)
			{
				// satellite2_2 circles (150, 180, 1150) at radius 500, 0.015 degree a frame,
				// turning the opposite way from satellite2_1.
				if(s3Roll < 360)
				{
					s3Rotation = Quaternion.Euler(0, s3Roll, 0);
					s3Position =  s3Rotation * new Vector3(0, 0, 500) + new Vector3(150, 180, 1150);
					satellite2_2.transform.rotation = s3Rotation;
					satellite2_2.transform.Rotate(0, 90,90);
					satellite2_2.transform.position = s3Position;
					s3Roll += 0.015f;
				}
				else if(s3Roll >= 360)
					s3Roll=0;
			}
		// satellite1 circles (0, 10, 1000) at radius 800, 0.022 degree a frame, and its Rotate
		// turns only about y.
		if(GameObject.Find("Role").GetComponent<holderPlus3>().holdTargetA == false)
			if(satellite1)
			{
				if(s1Roll < 360)
				{
					s1Rotation = Quaternion.Euler(0, s1Roll, 0);
					s1Position =  s1Rotation * new Vector3(0, 0, 800) + new Vector3(0, 10, 1000);
					satellite1.transform.rotation = s1Rotation;
					satellite1.transform.Rotate(0, -90,0);
					satellite1.transform.position = s1Position;
					s1Roll += 0.022f;
				}
				else if(s1Roll >= 360)
					s1Roll=0;
			}
	}
}
