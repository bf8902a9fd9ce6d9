/*
 * Shows and hides three GUI textures found by name, acting as an in-game pause overlay driven by
 * mouse clicks and the Escape key. Start hides all three by setting each texture colour's alpha to
 * 0. Update then toggles between two states held in visible: a click in the bottom-right strip or
 * Escape shows them at half alpha; while they are shown, clicks on two screen-centred areas or the
 * same strip hide them again or load scene 0. Some branches also read moveFlag and speed from a
 * component named "roleMove" on the same object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class option : MonoBehaviour
{
	/// <summary>
	/// Holds whatever GameObject.Find returned. Its members are reached only by name at run time,
	/// so a rename in the scene or on the texture type shows up only when the game runs.
	/// </summary>
	private object pause;

	private object backgame;

	private object backmenu;

	/// <summary>
	/// 0 means the three overlays are hidden and 1 means they are shown. Update chooses its branch
	/// from this value, so it must change together with the alphas.
	/// </summary>
	private int visible;

	/// <summary>
	/// Runs once before the first Update. It looks up the three objects by name and sets their
	/// alpha to 0, so the overlay starts out hidden and agrees with visible being 0.
	/// </summary>
	public virtual void Start()
	{
		pause = GameObject.Find("pause");
		backmenu = GameObject.Find("backmenu");
		backgame = GameObject.Find("backgame");
		int a = 0;
		object obj = UnityRuntimeServices.GetProperty(pause, "guiTexture");
		object obj2 = UnityRuntimeServices.GetProperty(obj, "color");
		RuntimeServices.SetProperty(obj2, "a", a);
		// Color is a value type, so setting "a" changes only the fetched copy. This writes the new
		// colour back into the texture and the texture back into the object. Without it the alpha
		// change would be lost.
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
		{
			new UnityRuntimeServices.MemberValueTypeChange(obj, "color", obj2),
			new UnityRuntimeServices.MemberValueTypeChange(pause, "guiTexture", obj)
		});
		object obj3 = UnityRuntimeServices.GetProperty(backmenu, "guiTexture");
		object obj4 = UnityRuntimeServices.GetProperty(obj3, "color");
		RuntimeServices.SetProperty(obj4, "a", 0);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
		{
			new UnityRuntimeServices.MemberValueTypeChange(obj3, "color", obj4),
			new UnityRuntimeServices.MemberValueTypeChange(backmenu, "guiTexture", obj3)
		});
		object obj5 = UnityRuntimeServices.GetProperty(backgame, "guiTexture");
		object obj6 = UnityRuntimeServices.GetProperty(obj5, "color");
		RuntimeServices.SetProperty(obj6, "a", 0);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
		{
			new UnityRuntimeServices.MemberValueTypeChange(obj5, "color", obj6),
			new UnityRuntimeServices.MemberValueTypeChange(backgame, "guiTexture", obj5)
		});
	}

	/// <summary>
	/// Escape only opens the overlay. Closing needs a mouse click, because the second branch checks
	/// only the mouse button.
	/// </summary>
	public virtual void Update()
	{
		if ((Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Escape)) && visible == 0)
		{
			// Mouse coordinates start at the bottom-left corner. This is a 50 px wide strip at the
			// right edge, 10 to 40 px above the bottom. With a screen width of 800, x must be
			// between 750 and 800. Escape opens the overlays too, with or without a click.
			if ((Input.mousePosition.x > (float)checked(Screen.width - 50) && Input.mousePosition.x < (float)Screen.width && Input.mousePosition.y > 10f && Input.mousePosition.y < 40f) || Input.GetKeyDown(KeyCode.Escape))
			{
				// At half alpha the overlays are shown but stay partly see-through.
				float a = 0.5f;
				object obj = UnityRuntimeServices.GetProperty(pause, "guiTexture");
				object obj2 = UnityRuntimeServices.GetProperty(obj, "color");
				RuntimeServices.SetProperty(obj2, "a", a);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
				{
					new UnityRuntimeServices.MemberValueTypeChange(obj, "color", obj2),
					new UnityRuntimeServices.MemberValueTypeChange(pause, "guiTexture", obj)
				});
				object obj3 = UnityRuntimeServices.GetProperty(backmenu, "guiTexture");
				object obj4 = UnityRuntimeServices.GetProperty(obj3, "color");
				RuntimeServices.SetProperty(obj4, "a", 0.5f);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
				{
					new UnityRuntimeServices.MemberValueTypeChange(obj3, "color", obj4),
					new UnityRuntimeServices.MemberValueTypeChange(backmenu, "guiTexture", obj3)
				});
				object obj5 = UnityRuntimeServices.GetProperty(backgame, "guiTexture");
				object obj6 = UnityRuntimeServices.GetProperty(obj5, "color");
				RuntimeServices.SetProperty(obj6, "a", 0.5f);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
				{
					new UnityRuntimeServices.MemberValueTypeChange(obj5, "color", obj6),
					new UnityRuntimeServices.MemberValueTypeChange(backgame, "guiTexture", obj5)
				});
				// Set after all three alphas change, so the next click is handled by the close
				// branch.
				visible = 1;
				// Finds the component by its type name "roleMove" and compares its boxed moveFlag
				// with true at run time.
				if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "moveFlag"), true))
				{
					transform.Translate(0, 0, 0);
				}
			}
		}
		else if (Input.GetMouseButtonDown(0) && visible == 1)
		{
			// Left button area, centred horizontally at 60% of the height. On an 800x600 screen, x
			// must lie between 200 and 360 and y between 320 and 370. A click there hides the
			// overlays and may move the object forward.
			if (Input.mousePosition.x > (float)Screen.width * 0.5f - 200f && Input.mousePosition.x < (float)Screen.width * 0.5f - 40f && Input.mousePosition.y > (float)Screen.height * 0.6f - 40f && Input.mousePosition.y < (float)Screen.height * 0.6f + 10f)
			{
				int a = 0;
				object obj = UnityRuntimeServices.GetProperty(pause, "guiTexture");
				object obj2 = UnityRuntimeServices.GetProperty(obj, "color");
				RuntimeServices.SetProperty(obj2, "a", a);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
				{
					new UnityRuntimeServices.MemberValueTypeChange(obj, "color", obj2),
					new UnityRuntimeServices.MemberValueTypeChange(pause, "guiTexture", obj)
				});
				object obj3 = UnityRuntimeServices.GetProperty(backmenu, "guiTexture");
				object obj4 = UnityRuntimeServices.GetProperty(obj3, "color");
				RuntimeServices.SetProperty(obj4, "a", 0);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
				{
					new UnityRuntimeServices.MemberValueTypeChange(obj3, "color", obj4),
					new UnityRuntimeServices.MemberValueTypeChange(backmenu, "guiTexture", obj3)
				});
				object obj5 = UnityRuntimeServices.GetProperty(backgame, "guiTexture");
				object obj6 = UnityRuntimeServices.GetProperty(obj5, "color");
				RuntimeServices.SetProperty(obj6, "a", 0);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
				{
					new UnityRuntimeServices.MemberValueTypeChange(obj5, "color", obj6),
					new UnityRuntimeServices.MemberValueTypeChange(backgame, "guiTexture", obj5)
				});
				// Marks the overlay hidden before the moveFlag checks below. The checks after this
				// block still test the same click position.
				visible = 0;
				if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "moveFlag"), false))
				{
					transform.Translate(0, 0, 0);
				}
				if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "moveFlag"), true))
				{
					// Moves the object along its local z axis by roleMove's speed, unboxed to a
					// float. This happens once, on the click that closes the overlay.
					transform.Translate(0, 0, RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(GetComponent("roleMove"), "speed")));
				}
			}
			// The same bottom-right strip that opens the overlay also closes it, a toggle. This
			// path sets only the alphas and visible and does not touch roleMove.
			if (Input.mousePosition.x > (float)checked(Screen.width - 50) && Input.mousePosition.x < (float)Screen.width && Input.mousePosition.y > 10f && Input.mousePosition.y < 40f)
			{
				int a = 0;
				object obj = UnityRuntimeServices.GetProperty(pause, "guiTexture");
				object obj2 = UnityRuntimeServices.GetProperty(obj, "color");
				RuntimeServices.SetProperty(obj2, "a", a);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
				{
					new UnityRuntimeServices.MemberValueTypeChange(obj, "color", obj2),
					new UnityRuntimeServices.MemberValueTypeChange(pause, "guiTexture", obj)
				});
				object obj3 = UnityRuntimeServices.GetProperty(backmenu, "guiTexture");
				object obj4 = UnityRuntimeServices.GetProperty(obj3, "color");
				RuntimeServices.SetProperty(obj4, "a", 0);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
				{
					new UnityRuntimeServices.MemberValueTypeChange(obj3, "color", obj4),
					new UnityRuntimeServices.MemberValueTypeChange(backmenu, "guiTexture", obj3)
				});
				object obj5 = UnityRuntimeServices.GetProperty(backgame, "guiTexture");
				object obj6 = UnityRuntimeServices.GetProperty(obj5, "color");
				RuntimeServices.SetProperty(obj6, "a", 0);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
				{
					new UnityRuntimeServices.MemberValueTypeChange(obj5, "color", obj6),
					new UnityRuntimeServices.MemberValueTypeChange(backgame, "guiTexture", obj5)
				});
				visible = 0;
			}
			// Right button area, mirroring the left one. On an 800x600 screen, x must lie between
			// 440 and 600 with the same y range of 320 to 370.
			if (Input.mousePosition.x > (float)Screen.width * 0.5f + 40f && Input.mousePosition.x < (float)Screen.width * 0.5f + 200f && Input.mousePosition.y > (float)Screen.height * 0.6f - 40f && Input.mousePosition.y < (float)Screen.height * 0.6f + 10f)
			{
				// Loads the scene with build index 0. The overlay alphas and visible are not reset
				// here.
				Application.LoadLevel(0);
			}
		}
	}

	public virtual void Main()
	{
	}
}
