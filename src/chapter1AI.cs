/*
 * Moves chapter 1's scenery one step on every Update, with fixed steps per frame and no time
 * scaling. It spins the first selfRollCounnter selfRoll objects. It sends robet5B, robet5R_3 and
 * robet5R_4 back and forth along their own x axis between two world x limits, turning each 180
 * degrees about world y at a limit. It drives robet5R_1 and robet5R_2 toward world z -44 and y
 * -22, holding each axis once its limit is reached, and moves ship1B up and toward -z without
 * bound.
 */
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
	/// <summary>
	/// Must be from 0 to 10, the length of selfRollS; Levels sets 2.
	/// </summary>
	public int selfRollCounnter = 0;
	//START
	public void Start(){
		//self
		selfRollS = new GameObject[] {selfRoll1, selfRoll2, selfRoll3, selfRoll4, selfRoll5, selfRoll6, selfRoll7, selfRoll8, selfRoll9, selfRoll10};
	}
	//角色转动需求初始化訖----------

	//UPDATE
	private int flag1 = 0;
	/// <summary>
	/// Each patrol flag is 0 on the outward leg and 1 on the return leg. It flips only together
	/// with the turn that reverses the object.
	/// </summary>
	private int flag2 = 0;
	private int flag3 = 0;
	private int flag4 = 0;
	public void Update(){
		//self
		for(int selfI = 0;selfI<selfRollCounnter;selfI += 1)
			selfRollS[selfI].transform.Rotate(0.25f, 0.25f, 0);
		// Trace from x 0 with flag1 at 0: moving +0.06 a frame, it reaches 45 after 750 frames.
		// The next check turns it 180 and sets flag1 to 1, and the same local Translate then
		// carries it back to -55.
		if(robet5B.transform.position.x >= 45)
		{
		}
		else if(flag1==0)
			robet5B.transform.Translate(0.06f, 0, 0);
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
		// robet5R_4 starts with flag3 at 0 and relies on the 180 start heading from Levels, so its
		// +x Translate first moves it down to -40.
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
