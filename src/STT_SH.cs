using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class chapter1AI : MonoBehaviour {
	//星际争霸---小球移动
	//START
	public GameObject robet5B;
	public GameObject robet5R_1;
	public GameObject robet5R_2;
	public GameObject robet5R_3;
	public GameObject robet5R_4;
	public GameObject ship1B;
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
	private GameObject[] selfRollS;
	public int selfRollCounnter = 0;
	//START
	public void Start(){
		//self
		selfRollS = new GameObject[] {selfRoll1, selfRoll2, selfRoll3, selfRoll4, selfRoll5, selfRoll6, selfRoll7, selfRoll8, selfRoll9, selfRoll10};
	}
	//角色转动需求初始化訖----------

	//UPDATE
	private int flag1 = 0;
	private int flag2 = 0;
	private int flag3 = 0;
	private int flag4 = 0;
	public void Update(){
		//self
		for(int selfI = 0;selfI<selfRollCounnter;selfI += 1)
			selfRollS[selfI].transform.Rotate(0.25f, 0.25f, 0);
		// With flag1 at 0 the unit moves until x passes 45, then the next check turns it once and
		// sets flag1 to 1, so it cannot turn twice at one limit. If it sits exactly on 45, neither
		// branch acts and it stops.
		if(robet5B.transform.position.x >= 45)
		{
		}
		else if(flag1==0)
			robet5B.transform.Translate(0.06f, 0, 0);
		// Movement is along local x, so after the 180 degree world turn the same positive
		// Translate carries the unit back; flag1 only records which limit it heads for next.
		if(robet5B.transform.position.x <= 45)
		{
		}
		else if(flag1==0)
		{
			robet5B.transform.Rotate(0,180,0,Space.World);
			flag1 += 1;
		}
		if(robet5B.transform.position.x <= -55)
		{
		}
		else if(flag1==1)
			robet5B.transform.Translate(0.06f, 0, 0);
		if(robet5B.transform.position.x >= -55)
		{
		}
		else if(flag1==1)
		{
			robet5B.transform.Rotate(0,180,0,Space.World);
			flag1 -= 1;
		}
		//-----------------------------------
		if(robet5R_1.transform.position.z <= -44)
		{
		}
		else
			robet5R_1.transform.Translate(0, 0, -0.04f ,Space.World);
		// Drift in z and y stops on each axis separately, so a unit can keep sinking after its z
		// motion has ended.
		if(robet5R_1.transform.position.y <= -22)
		{
		}
		else
			robet5R_1.transform.Translate(0, -0.01f, 0 ,Space.World);
		//------------------------------
		if(robet5R_2.transform.position.z <= -44)
		{
		}
		else
			robet5R_2.transform.Translate(0, 0, -0.04f ,Space.World);
		if(robet5R_2.transform.position.y <= -22)
		{
		}
		else
			robet5R_2.transform.Translate(0, -0.01f, 0 ,Space.World);
		//----------------------------------
		if(robet5R_3.transform.position.x >= 38)
		{
		}
		else if(flag2==0)
			robet5R_3.transform.Translate(0.06f, 0, 0);
		if(robet5R_3.transform.position.x <= 38)
		{
		}
		else if(flag2==0)
		{
			robet5R_3.transform.Rotate(0,180,0,Space.World);
			flag2 += 1;
		}
		if(robet5R_3.transform.position.x <= -38)
		{
		}
		else if(flag2==1)
			robet5R_3.transform.Translate(0.06f, 0, 0);
		if(robet5R_3.transform.position.x >= -38)
		{
		}
		else if(flag2==1)
		{
			robet5R_3.transform.Rotate(0,180,0,Space.World);
			flag2 -= 1;
		}
		//------------------------------
		if(robet5R_4.transform.position.x <= -40)
		{
		}
		else if(flag3==0)
			robet5R_4.transform.Translate(0.04f, 0, 0);
		// This unit starts with flag3 at 0 and heads for the lower limit first, the reverse of the
		// others, so it needs a start orientation facing negative x.
		if(robet5R_4.transform.position.x >= -40)
		{
		}
		else if(flag3==0)
		{
			robet5R_4.transform.Rotate(0,180,0,Space.World);
			flag3 += 1;
		}
		if(robet5R_4.transform.position.x >= 40)
		{
		}
		else if(flag3==1)
			robet5R_4.transform.Translate(0.04f, 0, 0);
		if(robet5R_4.transform.position.x <= 40)
		{
		}
		else if(flag3==1)
		{
			robet5R_4.transform.Rotate(0,180,0,Space.World);
			flag3 -= 1;
		}
		//----------------------------------
		ship1B.transform.Translate(0, 0.06f ,-0.06f ,Space.World);
	}
}

[System.Serializable]
public class chapter2AI : MonoBehaviour {
	//星际争霸---小球移动02
	public GameObject shipB3_1;
	public GameObject shipB3_2;
	public GameObject shipB3_3;
	public GameObject robet5B_2;
	public GameObject robet5B_3;
	public GameObject robet5R_1;
	public GameObject robet5R_2;
	public GameObject robet5R_3;
	public GameObject shipB1R_3;
	public GameObject shipB1R_4;
	private int flag1;
	private int flag2;
	private int flag3;
	/// <summary>
	/// flag4 and flag5 start at 1, so these two units first head for their lower limit.
	/// </summary>
	private int flag4 = 1;
	private int flag5 = 1;
	private float nextLittle1;
	private float nextLittle2 = 10;
	public GameObject Little;
	public GameObject FireX;
	private List<GameObject> LittleS;
	private int LittleSNumber = 1;
	private List<GameObject> FireXS;
	private int FireXSNumber = 1;

	public void Start(){
		LittleS = new List<GameObject> {Little};
		FireXS = new List<GameObject> {FireX};
		nextLittle1= nextLittle1 + Time.time;
		nextLittle2= nextLittle2 + Time.time;
	}
	//UPDATE
	public void Update(){
		// Each ship drifts along world x until it reaches its own stop line; one starting past its
		// line never moves.
		if(shipB3_1.transform.position.x >= 36)
		{
		}
		else
			shipB3_1.transform.Translate(0.06f, 0, 0 ,Space.World);
		if(shipB3_2.transform.position.x >= 60)
		{
		}
		else
			shipB3_2.transform.Translate(0.06f, 0, 0 ,Space.World);
		if(shipB3_3.transform.position.x >= 81)
		{
		}
		else
			shipB3_3.transform.Translate(0.06f, 0, 0 ,Space.World);
		//-------------------------------------------------------------
		if(shipB1R_3.transform.position.y >= 276)
		{
		}
		else
			shipB1R_3.transform.Translate(0, 0.05f, 0 ,Space.World);
		if(shipB1R_4.transform.position.y >= 176)
		{
		}
		else
			shipB1R_4.transform.Translate(0, 0.05f, 0 ,Space.World);
		//--------------------------------------------------------------
		if(Time.time > nextLittle1)
		{
			// Each side respawns every forty seconds, measured from when it last fired rather than
			// on a fixed schedule.
			nextLittle1 = Time.time + 40;//CD TIME!!!
			// The first wave fires on the first frame, because nextLittle1 starts at zero plus
			// Time.time; the second side waits ten seconds, so the two sides alternate ten and
			// thirty seconds apart.
			GameObject clone = (GameObject)Instantiate(Little, new Vector3(44,53,480), Little.transform.rotation);
			LittleS.Add(clone);
			LittleSNumber += 1;
			GameObject clone2 = (GameObject)Instantiate(FireX, new Vector3(44,53,480), FireX.transform.rotation);
			FireXS.Add(clone2);
			FireXSNumber += 1;
		}
		if(Time.time > nextLittle2)
		{
			nextLittle2 = Time.time + 40;
			GameObject clone3 = (GameObject)Instantiate(Little, new Vector3(-44,53,480), Little.transform.rotation);
			LittleS.Add(clone3);
			LittleSNumber += 1;
			GameObject clone4 = (GameObject)Instantiate(FireX, new Vector3(-44,53,480), FireX.transform.rotation);
			FireXS.Add(clone4);
			FireXSNumber += 1;
		}
		//-------------------------------------------------------------
		if(robet5B_2.transform.position.x >= 400)
		{
		}
		else if(flag1==0)
			robet5B_2.transform.Translate(0.05f, 0, 0);
		if(robet5B_2.transform.position.x <= 400)
		{
		}
		else if(flag1 == 0)
		{
			robet5B_2.transform.Rotate(0,180,0,Space.World);
			flag1 += 1;
		}
		if(robet5B_2.transform.position.x <= 180)
		{
		}
		else if(flag1 == 1)
			robet5B_2.transform.Translate(0.05f, 0, 0);
		if(robet5B_2.transform.position.x >= 180)
		{
		}
		else if(flag1 == 1)
		{
			robet5B_2.transform.Rotate(0,180,0,Space.World);
			flag1 -= 1;
		}
		//-----------------------------
		if(robet5B_3.transform.position.x >= 90)
		{
		}
		else if(flag2==0)
			robet5B_3.transform.Translate(0.04f, 0, 0);
		if(robet5B_3.transform.position.x <= 90)
		{
		}
		else if(flag2==0)
		{
			robet5B_3.transform.Rotate(0,180,0,Space.World);
			flag2 += 1;
		}
		if(robet5B_3.transform.position.x <= -40)
		{
		}
		else if(flag2==1)
			robet5B_3.transform.Translate(0.04f, 0, 0);
		if(robet5B_3.transform.position.x >= -40)
		{
		}
		else if(flag2==1)
		{
			robet5B_3.transform.Rotate(0,180,0,Space.World);
			flag2 -= 1;
		}
		//-----------------------------
		if(robet5R_1.transform.position.z >= 400)
		{
		}
		else if(flag3==0)
			robet5R_1.transform.Translate(0.05f, 0, 0);
		// This patrol tests z but moves along local x, so it only turns if local x has a world z
		// component; otherwise the flag never changes.
		if(robet5R_1.transform.position.z <= 400)
		{
		}
		else if(flag3==0)
		{
			robet5R_1.transform.Rotate(0,180,0,Space.World);
			flag3 += 1;
		}
		if(robet5R_1.transform.position.z <= 180)
		{
		}
		else if(flag3==1)
			robet5R_1.transform.Translate(0.05f, 0, 0);
		if(robet5R_1.transform.position.z >= 180)
		{
		}
		else if(flag3==1)
		{
			robet5R_1.transform.Rotate(0,180,0,Space.World);
			flag3 -= 1;
		}
		//-----------------------------
		if(robet5R_2.transform.position.x >= 90)
		{
		}
		else if(flag4==0)
			robet5R_2.transform.Translate(0.04f, 0, 0);
		if(robet5R_2.transform.position.x <= 90)
		{
		}
		else if(flag4==0)
		{
			robet5R_2.transform.Rotate(0,180,0,Space.World);
			flag4 += 1;
		}
		if(robet5R_2.transform.position.x <= -45)
		{
		}
		else if(flag4==1)
			robet5R_2.transform.Translate(0.04f, 0, 0);
		if(robet5R_2.transform.position.x >= -45)
		{
		}
		else if(flag4==1)
		{
			robet5R_2.transform.Rotate(0,180,0,Space.World);
			flag4 -= 1;
		}
		//-----------------------------
		if(robet5R_3.transform.position.x >= 75)
		{
		}
		else if(flag5==0)
			robet5R_3.transform.Translate(0.04f, 0, 0);
		if(robet5R_3.transform.position.x <= 75)
		{
		}
		else if(flag5==0)
		{
			robet5R_3.transform.Rotate(0,180,0,Space.World);
			flag5 += 1;
		}
		if(robet5R_3.transform.position.x <= -45)
		{
		}
		else if(flag5==1)
			robet5R_3.transform.Translate(0.04f, 0, 0);
		if(robet5R_3.transform.position.x >= -45)
		{
		}
		else if(flag5==1)
		{
			robet5R_3.transform.Rotate(0,180,0,Space.World);
			flag5 -= 1;
		}
		//-------------------------------
		for(int i3 = 1;i3 < LittleSNumber;i3 += 1)
			if(LittleS[i3])
			{
				// Spawned entries are never removed from the list; destroyed ones compare false to
				// Unity's null check and are skipped, so the list keeps growing by two every forty
				// seconds.
				if(LittleS[i3].transform.position.y < 2500)
					LittleS[i3].transform.Translate(0, 2, 0, Space.World);
				if(LittleS[i3].transform.position.y >= 2500)
					Destroy(LittleS[i3]);
			}
		for(int i4 = 1;i4 < FireXSNumber;i4 += 1)
			if(FireXS[i4])
			{
				if(FireXS[i4].transform.position.y < 2500)
					FireXS[i4].transform.Translate(0, 2, 0, Space.World);
				if(FireXS[i4].transform.position.y >= 2500)
					Destroy(FireXS[i4]);
			}
	}
}
//--------------------------PART END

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
	/// The first six balloons rise first and the last six sink first, so neighbours bob out of
	/// phase.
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
		// Rest heights are read once here; each balloon then bobs between 100 below and 100 above
		// its starting y.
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
			// Strict comparisons leave a balloon stuck if it lands exactly on a bound, since no
			// branch moves it or flips its flag.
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
				// The angle falls toward -360 and resets to 0; the reset frame does not move the
				// satellite, and the loop runs the opposite way to the other two.
				if(s2Roll > -360)
				{
					s2Rotation = Quaternion.Euler(0, s2Roll, 0);
					// Rotating (0,0,600) by the yaw gives a circle of radius 600 around
					// (-200,80,900); at yaw 0 it sits at (-200,80,1500).
					s2Position =  s2Rotation * new Vector3(0, 0, 600) + new Vector3(-200, 80, 900);
					satellite2_1.transform.rotation = s2Rotation;
					// Setting rotation first and then calling Rotate adds a local tilt on top of
					// the orbit heading each frame, so the model keeps a fixed pose relative to
					// its path.
					satellite2_1.transform.Rotate(0, -90,90);
					satellite2_1.transform.position = s2Position;
					// At 0.02 degrees per frame a full turn takes 18000 frames, which is five
					// minutes at 60 fps. Speed depends on frame rate.
					s2Roll -= 0.02f;
				}
				else if(s2Roll <= -360)
					s2Roll=0;
			}
		if(GameObject.Find("Role").GetComponent<holderPlus3>().holdTargetC == false)
			if(satellite2_2)
			{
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
		if(GameObject.Find("Role").GetComponent<holderPlus3>().holdTargetA == false)
			if(satellite1)
			{
				// One turn at 0.022 degrees per frame is about 16364 frames; the orbit has radius
				// 800 around (0,10,1000).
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
