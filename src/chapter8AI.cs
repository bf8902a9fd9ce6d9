/*
 * Scripts a space scene frame by frame. One ship advances until it reaches a stop point, the
 * self-rolling ships spin, and five other ships drift at fixed per-frame steps. Each of those five
 * ships fires on its own timer while inside a z window, spawning a Little and a FireX that rise
 * until they are destroyed. The spawned objects are kept in two lists whose slot 0 holds the
 * prefab, and the counters track how many slots are filled.
 */
using UnityEngine;
using System.Collections.Generic;

public class chapter8AI : MonoBehaviour {

	public GameObject shipB1B;  // To find transform
	public GameObject shipB2B_1;
	public GameObject shipB2B_2;   // To find transform
	public GameObject shipB2R_1;
	public GameObject shipB2R_2;   // To find transform
	public GameObject shipB2R_3;  // To find transform
	public GameObject Little;  // To be instantiated
	public GameObject FireX;  // To be instantiated
	public GameObject selfRoll1,selfRoll2,selfRoll3,selfRoll4,selfRoll5,selfRoll6,selfRoll7,selfRoll8,selfRoll9,selfRoll10;  // To find transform, self-rolling ship
	private GameObject[] selfRollS;  // To find transform, self-rolling ship
	/// <summary>
	/// Only the first this-many entries of selfRollS are rotated, so the value must be no greater
	/// than 10.
	/// </summary>
	public int selfRollCounnter;  // To find transform, self-rolling ship
	private float time = 0.0f;
	/// <summary>
	/// Each ship's first firing delay in seconds, staggered 10 seconds apart; Start adds the start
	/// time so these become absolute times.
	/// </summary>
	private float nextLittle1 = 0.0f + 0;
	private float nextLittle2 = 0.0f + 10;
	private float nextLittle3 = 0.0f + 20;
	private float nextLittle4 = 0.0f + 30;
	private float nextLittle5 = 0.0f + 40;
	private List<GameObject> LittleS;
	/// <summary>
	/// Counts the list slots that are filled. Index 0 holds the prefab itself, so the count starts
	/// at 1 and the update loops start at 1 too, which leaves the prefab unmoved and never
	/// destroyed.
	/// </summary>
	private int LittleSNumber = 1;  // To be instantiated, bullet from ship
	private List<GameObject> FireXS;
	private int FireXSNumber = 1;   // To be instantiated, missle from ship

	// Use this for initialization
	void Start()
	{
		time = Time.time;
		// Putting the prefab at index 0 keeps each list index in step with its counter.
		LittleS = new List<GameObject>{Little};
		FireXS = new List<GameObject>{FireX};
		selfRollS = new GameObject[]{selfRoll1,selfRoll2,selfRoll3,selfRoll4,selfRoll5,selfRoll6,selfRoll7,selfRoll8,selfRoll9,selfRoll10};
		nextLittle1 = nextLittle1+time;  nextLittle2 = nextLittle2+time;  nextLittle3 = nextLittle3+time;  nextLittle4 = nextLittle4+time;  nextLittle5 = nextLittle5+time;
	}
	
	// Update is called once per frame
	void  Update (){
		// Moves 0.05 units per frame until z reaches 690, so the speed depends on the frame rate.
		if(shipB1B.transform.position.z<690)
			shipB1B.transform.Translate (0, 0, 0.05f, Space.World);
		for(int i=0; i<selfRollCounnter; i++){
			if(selfRollS[i]){
				selfRollS[i].transform.Rotate (0.25f, 0.25f, 0);
			}
		}
		shipB2B_1.transform.Translate (0, 0, -0.05f, Space.World);
		shipB2B_2.transform.Translate (0, 0, -0.05f, Space.World);		
		shipB2R_1.transform.Translate (0.04f, 0, 0, Space.World);
		shipB2R_2.transform.Translate (0.04f, 0, 0, Space.World);		
		shipB2R_3.transform.Translate (0, 0, -0.05f, Space.World);
		
		// A ship fires only while its z is between 0 and 2000 and its timer has passed, and the
		// next shot then comes 50 seconds later. shipB2R_1 and shipB2R_2 move only along x, so
		// whether they fire depends on their starting z.
		if(shipB2B_1.transform.position.z<=2000){
			if(shipB2B_1.transform.position.z>=0){
				if(Time.time>nextLittle1){
					nextLittle1 = Time.time+50;
					GameObject tempLittle = (Instantiate(Little, shipB2B_1.transform.position, Little.transform.rotation)as GameObject);
					LittleS.Add(tempLittle);
					LittleSNumber++;
					// The FireX spawns at the new Little's position, which is the ship's position
					// at that moment.
					GameObject tempFireX = (Instantiate(FireX, tempLittle.transform.position, FireX.transform.rotation)as GameObject);
					FireXS.Add(tempFireX);
					FireXSNumber++;
				}
			}
		}
		if(shipB2B_2.transform.position.z<=2000){
			if(shipB2B_2.transform.position.z>=0){
				if(Time.time>nextLittle2){
					nextLittle2 = Time.time+50;
					GameObject tempLittle = (Instantiate(Little, shipB2B_2.transform.position, Little.transform.rotation)as GameObject);
					LittleS.Add(tempLittle);
					LittleSNumber++;
					GameObject tempFireX = (Instantiate(FireX, tempLittle.transform.position, FireX.transform.rotation)as GameObject);
					FireXS.Add(tempFireX);
					FireXSNumber++;
				}
			}
		}
		if(shipB2R_1.transform.position.z<=2000){
			if(shipB2R_1.transform.position.z>=0){
				if(Time.time>nextLittle3){
					nextLittle3 = Time.time+50;
					GameObject tempLittle = (Instantiate(Little, shipB2R_1.transform.position, Little.transform.rotation)as GameObject);
					LittleS.Add(tempLittle);
					LittleSNumber++;
					GameObject tempFireX = (Instantiate(FireX, tempLittle.transform.position, FireX.transform.rotation)as GameObject);
					FireXS.Add(tempFireX);
					FireXSNumber++;
				}
			}
		}
		if(shipB2R_2.transform.position.z<=2000){
			if(shipB2R_2.transform.position.z>=0){
				if(Time.time>nextLittle4){
					nextLittle4 = Time.time+50;
					GameObject tempLittle = (Instantiate(Little, shipB2R_2.transform.position, Little.transform.rotation)as GameObject);
					LittleS.Add(tempLittle);
					LittleSNumber++;
					GameObject tempFireX = (Instantiate(FireX, tempLittle.transform.position, FireX.transform.rotation)as GameObject);
					FireXS.Add(tempFireX);
					FireXSNumber++;
				}
			}
		}
		if(shipB2R_3.transform.position.z<=2000){
			if(shipB2R_3.transform.position.z>=0){
				if(Time.time>nextLittle5){
					nextLittle5 = Time.time+50;
					GameObject tempLittle = (Instantiate(Little, shipB2R_3.transform.position, Little.transform.rotation)as GameObject);
					LittleS.Add(tempLittle);
					LittleSNumber++;
					GameObject tempFireX = (Instantiate(FireX, tempLittle.transform.position, FireX.transform.rotation)as GameObject);
					FireXS.Add(tempFireX);
					FireXSNumber++;
				}
			}
		}
		// Destroyed objects stay in the list, and Unity's null check on a destroyed object skips
		// them. Live ones rise 2 units per frame until y reaches 4000 and are then destroyed.
		for(int i=1; i<LittleSNumber; i++){
			if(LittleS[i]){
				if(LittleS[i].transform.position.y<4000)
					LittleS[i].transform.Translate (0, 2, 0, Space.World);
				if(LittleS[i].transform.position.y>=4000)
					Destroy(LittleS[i]);
			}
		}
		// Projectiles follow the same rise-then-destroy rule as the Little list.
		for(int i=1; i<FireXSNumber; i++){
			if(FireXS[i]){
				if(FireXS[i].transform.position.y<4000)
					FireXS[i].transform.Translate (0, 2, 0, Space.World);
				if(FireXS[i].transform.position.y>=4000)
					Destroy(FireXS[i]);
			}
		}

	}
}
