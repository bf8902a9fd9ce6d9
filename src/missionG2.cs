/*
 * Removes the targets it is hit by and reports each hit to the Role object. Start packs target1 to
 * target10 into targetS. OnCollisionEnter checks the first targetCounter slots against the
 * colliding object.
 */
using UnityEngine;

[System.Serializable]
public class missionG2 : MonoBehaviour
{
	//ここから宇宙船のゲームオブジェクトを入れる
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	public GameObject target6;
	public GameObject target7;
	public GameObject target8;
	public GameObject target9;
	public GameObject target10;
	public int targetCounter;
	object targetS;
	
	//初期化処理
	public virtual void  Start ()
	{
		this.targetS = new UnityScript.Lang.Array(new object[]{this.target1, this.target2, this.target3, this.target4, this.target5, this.target6, this.target7, this.target8, this.target9, this.target10});
	
	}
	
	//更新
	public virtual void  Update ()
	{
	}
	
	//孤立参照（宇宙船）での衝突判定の記述
	public virtual void  OnCollisionEnter ( Collision collision   )
	{
		for(int i = 0; i < this.targetCounter; i = i + 1)
		{
			// A matching non-null slot destroys the hit target and adds one to hitSuccess on
			// Role's missionG1. It also clears the hold, holdNormal and holdTarget flags on Role's
			// roleMove and holderPlus. The slot itself stays set.
			if(Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.GetSlice(this, "targetS", new object[]{i})) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision.gameObject, Boo.Lang.Runtime.RuntimeServices.GetSlice(this, "targetS", new object[]{i})))
			{
				object hitTarget = Boo.Lang.Runtime.RuntimeServices.GetSlice(this, "targetS", new object[]{i});
				if(!(hitTarget is Object))
				{
					hitTarget = Boo.Lang.Runtime.RuntimeServices.Coerce(hitTarget, typeof(Object));
				}
				Object.Destroy((Object)hitTarget);
				
				Boo.Lang.Runtime.RuntimeServices.SetProperty(GameObject.Find("Role").GetComponent("missionG1"), "hitSuccess", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", UnityScript.Lang.UnityRuntimeServices.GetProperty(GameObject.Find("Role").GetComponent("missionG1"), "hitSuccess"), 1));
				
				Boo.Lang.Runtime.RuntimeServices.SetProperty(GameObject.Find("Role").GetComponent("roleMove"), "hold", false);
				Boo.Lang.Runtime.RuntimeServices.SetProperty(GameObject.Find("Role").GetComponent("holderPlus"), "holdNormal", false);
				Boo.Lang.Runtime.RuntimeServices.SetProperty(GameObject.Find("Role").GetComponent("holderPlus"), "holdTarget", false);
			}
		}
	}
}
