/*
 * Drives chapter 2's scenery on every Update with fixed per-frame steps. Three ships move along
 * world +x and two along +y, each halting at its own limit. Five robots patrol between two limits
 * with chapter 1's flag-and-turn scheme; robet5R_1 checks z because Levels turns it -90, so its
 * own x runs along world z. Two timers, ten seconds apart, each clone Little and FireX every 40
 * seconds at a fixed point, and the clones rise 2 units a frame until they are destroyed at y
 * 2500.
 */
using UnityEngine;
using System.Collections.Generic;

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
	/// flag4 and flag5 start at 1, so robet5R_2 and robet5R_3 begin on the leg toward -45, which
	/// with their 180 start heading is world -x.
	/// </summary>
	private int flag4 = 1;
	private int flag5 = 1;
	private float nextLittle1;
	private float nextLittle2 = 10;
	public GameObject Little;
	public GameObject FireX;
	/// <summary>
	/// Index 0 holds the original, and both update loops start at 1, so only clones move or are
	/// destroyed. LittleSNumber and FireXSNumber track the list lengths.
	/// </summary>
	private List<GameObject> LittleS;
	private int LittleSNumber = 1;
	private List<GameObject> FireXS;
	private int FireXSNumber = 1;

	public void Start(){
		LittleS = new List<GameObject> {Little};
		FireXS = new List<GameObject> {FireX};
		// Both timers count from the time Start runs. The first pair spawns on the first frame
		// after that time and the second pair ten seconds later, each then repeating every 40
		// seconds.
		nextLittle1= nextLittle1 + Time.time;
		nextLittle2= nextLittle2 + Time.time;
	}
	//UPDATE
	public void Update(){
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
			// The timer restarts from the frame that fired, so a late frame pushes all later
			// spawns back by the same delay.
			nextLittle1 = Time.time + 40;//CD TIME!!!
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
		// robet5B_2 has no start heading, so it first runs +x from the origin to 400, 8000 frames
		// at 0.05, and afterwards patrols between 400 and 180.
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
		// Trace: from z 0 with flag3 at 0, it climbs to z 400 at 0.05 a frame, turns, and from
		// then on patrols between 400 and 180.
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
				// Destroyed clones stay in the list, and the truth test skips them, so the lists
				// and loops only grow. A clone starting at y 53 needs 1224 frames to pass 2500.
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
