/*
 * Drives a minimap of GUITexture icons for up to forty targets, ten bases and ten ships, all
 * placed relative to a scene object found by the name "Role". Start gathers the inspector-assigned
 * objects into arrays, clones template icon objects so each tracked object gets its own U and B
 * icon pair, and hides every pair by zeroing alpha. Each LateUpdate hands every tracked object and
 * its pair to Maper, which shows one icon of the pair based on height relative to Role and sets
 * the pixel inset from the x and z offsets, clamped to a fixed box. OnGUI draws mapIcon at that
 * box's centre, rotated by Role's yaw. Start must run before LateUpdate because the icon arrays
 * are filled there.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;

/// <summary>
/// State is kept in parallel form: entry i of baseS goes with entry i of baseIconU and baseIconB,
/// and the same holds for targets and ships. The three counters set how many leading entries of
/// each category are processed.
/// </summary>
[Serializable]
public class map : MonoBehaviour
{
    /// <summary>
    /// Inspector slots for the tracked targets. Start copies them into targetS in numeric order, so
    /// target1 becomes index 0 and pairs with targetIconU[0] and targetIconB[0].
    /// </summary>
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
    public GameObject target11;
    public GameObject target12;
    public GameObject target13;
    public GameObject target14;
    public GameObject target15;
    public GameObject target16;
    public GameObject target17;
    public GameObject target18;
    public GameObject target19;
    public GameObject target20;
    public GameObject target21;
    public GameObject target22;
    public GameObject target23;
    public GameObject target24;
    public GameObject target25;
    public GameObject target26;
    public GameObject target27;
    public GameObject target28;
    public GameObject target29;
    public GameObject target30;
    public GameObject target31;
    public GameObject target32;
    public GameObject target33;
    public GameObject target34;
    public GameObject target35;
    public GameObject target36;
    public GameObject target37;
    public GameObject target38;
    public GameObject target39;
    public GameObject target40;
    /// <summary>
    /// Inspector slots for the tracked bases, copied into baseS in numeric order by Start.
    /// </summary>
    public GameObject base1;
    public GameObject base2;
    public GameObject base3;
    public GameObject base4;
    public GameObject base5;
    public GameObject base6;
    public GameObject base7;
    public GameObject base8;
    public GameObject base9;
    public GameObject base10;
    /// <summary>
    /// Inspector slots for the tracked ships, copied into shipS in numeric order by Start.
    /// </summary>
    public GameObject ship1;
    public GameObject ship2;
    public GameObject ship3;
    public GameObject ship4;
    public GameObject ship5;
    public GameObject ship6;
    public GameObject ship7;
    public GameObject ship8;
    public GameObject ship9;
    public GameObject ship10;
    /// <summary>
    /// Typed as object and read back in LateUpdate through GetSlice by field name, so renaming
    /// these fields also means changing the strings "targetS", "baseS" and "shipS".
    /// </summary>
    object targetS;
    object baseS;
    object shipS;
    /// <summary>
    /// Number of leading entries of each category that get icons and updates. baseS and shipS hold
    /// ten slots and targetS holds forty, so each counter is meant to stay within its category's
    /// slot count.
    /// </summary>
    public int targetCounter;
    public int baseCounter;
    public int shipCounter;
    /// <summary>
    /// Set once in Start from GameObject.Find and then dereferenced every frame by Maper and OnGUI.
    /// </summary>
    object role;
    /// <summary>
    /// Holds Role's yaw in degrees, refreshed at the start of every OnGUI call.
    /// </summary>
    object roleRotation;
    /// <summary>
    /// Texture drawn at the centre of the map box by OnGUI.
    /// </summary>
    public Texture2D mapIcon;	
    /// <summary>
    /// Each pair of arrays holds one icon object per tracked object at the same index. Index 0 is
    /// the template found in the scene, and higher indices are clones made in Start.
    /// </summary>
    Array baseIconU;
    Array baseIconB;
    Array shipIconU;
    Array shipIconB;
    Array targetIconU;
    Array targetIconB;

    /// <summary>
    /// The arrays start empty so that Start can fill them by index, writing index 0 first and then
    /// 1 up to the counter minus one in order.
    /// </summary>
    public map()
    {
        baseIconU = new Array();
        baseIconB = new Array();
        shipIconU = new Array();
        shipIconB = new Array();
        targetIconU = new Array();
        targetIconB = new Array();
    }

    public virtual void Start()
    {
        // An object named "Role" must exist when Start runs, since every later frame reads its
        // transform.
        role = GameObject.Find("Role");
        // Index 0 of each icon array is the scene template object itself rather than a clone, so
        // the first object of each category uses the template as its icon. Its inset is not
        // changed here, so it keeps its scene value until Maper first runs.
        baseIconU[0] = GameObject.Find("mapIcon2u");
        baseIconB[0] = GameObject.Find("mapIcon2b");
        targetIconU[0] = GameObject.Find("mapIcon1u");
        targetIconB[0] = GameObject.Find("mapIcon1b");
        shipIconU[0] = GameObject.Find("mapIcon3u");
        shipIconB[0] = GameObject.Find("mapIcon3b");
        // The order of this list fixes the index pairing with the target icon arrays, which is why
        // the fields are listed in numeric order.
        targetS = new Array(new object[] { target1, target2, target3, target4, target5, target6, target7, target8, target9, target10, target11, target12, target13, target14, target15, target16, target17, target18, target19, target20, target21, target22, target23, target24, target25, target26, target27, target28, target29, target30, target31, target32, target33, target34, target35, target36, target37, target38, target39, target40 });
        baseS = new Array(new object[] { base1, base2, base3, base4, base5, base6, base7, base8, base9, base10 });
        shipS = new Array(new object[] { ship1, ship2, ship3, ship4, ship5, ship6, ship7, ship8, ship9, ship10 });
        // Cloning starts at 1 because slot 0 already holds the template. For example, with
        // baseCounter 3, clones are made for indices 1 and 2, giving three icon pairs in total.
        // With a counter of 0 or 1, no clones are made.
        int a = 1;
        while (a < baseCounter)
        {
            // GameObject.Find runs again on each pass, so the template must still be active under
            // this name. The clone is placed at (0, 1, 3) with no rotation.
            baseIconU[a] = (GameObject)Instantiate(GameObject.Find("mapIcon2u"), new Vector3(0, 1, 3), Quaternion.identity);
            // An inset of (-7.5, -7.5, 15, 15) centres a 15 by 15 icon on the GUITexture's
            // position. Maper replaces this inset on the first LateUpdate.
            Rect insetU = new Rect(-7.5f, -7.5f, 15, 15);
            object iconU = baseIconU[a];
            // The guiTexture is read through dynamic property access. The propagate call that
            // follows writes the changed member back along the chain from iconU.
            object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
            RuntimeServices.SetProperty(textureU, "pixelInset", insetU);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
            // The B icon is cloned from its own template so each object can switch between two
            // separate visuals.
            baseIconB[a] = (GameObject)Instantiate(GameObject.Find("mapIcon2b"), new Vector3(0, 1, 3), Quaternion.identity);
            Rect insetB = new Rect(-7.5f, -7.5f, 15, 15);
            object iconB = baseIconB[a];
            object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
            RuntimeServices.SetProperty(textureB, "pixelInset", insetB);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB) });
            checked { ++a; }
        }
        // This loop starts at 0 so the template icons are hidden too. Every icon stays invisible
        // until Maper raises its alpha.
        a = 0;
        while (a < baseCounter)
        {
            object iconU = baseIconU[a];
            object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
            // color is a value type, so "a" is set on a copy. The propagate call stores that copy
            // back into textureU.color and then into iconU.guiTexture; without it, the alpha
            // change would be lost.
            object colorU = UnityRuntimeServices.GetProperty(textureU, "color");
            RuntimeServices.SetProperty(colorU, "a", 0);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(textureU, "color", colorU), new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
            object iconB = baseIconB[a];
            object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
            object colorB = UnityRuntimeServices.GetProperty(textureB, "color");
            // The same alpha write-back is applied to the B icon of the pair.
            RuntimeServices.SetProperty(colorB, "a", 0);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(textureB, "color", colorB), new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB) });
            checked { ++a; }
        }
        // This block builds the target icon pairs from the mapIcon1u and mapIcon1b templates, with
        // the same start-at-1 rule as for bases.
        a = 1;
        while (a < targetCounter)
        {
            targetIconU[a] = (GameObject)Instantiate(GameObject.Find("mapIcon1u"), new Vector3(0, 1, 3), Quaternion.identity);
            Rect insetU = new Rect(-7.5f, -7.5f, 15, 15);
            object iconU = targetIconU[a];
            object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
            RuntimeServices.SetProperty(textureU, "pixelInset", insetU);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
            targetIconB[a] = (GameObject)Instantiate(GameObject.Find("mapIcon1b"), new Vector3(0, 1, 3), Quaternion.identity);
            Rect insetB = new Rect(-7.5f, -7.5f, 15, 15);
            object iconB = targetIconB[a];
            object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
            RuntimeServices.SetProperty(textureB, "pixelInset", insetB);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB) });
            checked { ++a; }
        }
        // All target icons, including the index 0 templates, start hidden.
        a = 0;
        while (a < targetCounter)
        {
            object iconU = targetIconU[a];
            object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
            object colorU = UnityRuntimeServices.GetProperty(textureU, "color");
            RuntimeServices.SetProperty(colorU, "a", 0);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(textureU, "color", colorU), new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
            object iconB = targetIconB[a];
            object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
            object colorB = UnityRuntimeServices.GetProperty(textureB, "color");
            RuntimeServices.SetProperty(colorB, "a", 0);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(textureB, "color", colorB), new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB) });
            checked { ++a; }
        }
        // This block builds the ship icon pairs from the mapIcon3u and mapIcon3b templates, with
        // the same start-at-1 rule.
        a = 1;
        while (a < shipCounter)
        {
            shipIconU[a] = (GameObject)Instantiate(GameObject.Find("mapIcon3u"), new Vector3(0, 1, 3), Quaternion.identity);
            Rect insetU = new Rect(-7.5f, -7.5f, 15, 15);
            object iconU = shipIconU[a];
            object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
            RuntimeServices.SetProperty(textureU, "pixelInset", insetU);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
            shipIconB[a] = (GameObject)Instantiate(GameObject.Find("mapIcon3b"), new Vector3(0, 1, 3), Quaternion.identity);
            Rect insetB = new Rect(-7.5f, -7.5f, 15, 15);
            object iconB = shipIconB[a];
            object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
            RuntimeServices.SetProperty(textureB, "pixelInset", insetB);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB) });
            checked { ++a; }
        }
        // All ship icons start hidden, in the same way as bases and targets.
        a = 0;
        while (a < shipCounter)
        {
            object iconU = shipIconU[a];
            object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
            object colorU = UnityRuntimeServices.GetProperty(textureU, "color");
            RuntimeServices.SetProperty(colorU, "a", 0);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(textureU, "color", colorU), new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
            object iconB = shipIconB[a];
            object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
            object colorB = UnityRuntimeServices.GetProperty(textureB, "color");
            RuntimeServices.SetProperty(colorB, "a", 0);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(textureB, "color", colorB), new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB) });
            checked { ++a; }
        }
    }

    /// <summary>
    /// Unity calls LateUpdate after every Update in a frame, so the positions read here already
    /// include this frame's movement. Bases, targets and ships are processed in that order, and
    /// each index is handled on its own.
    /// </summary>
    public virtual void LateUpdate()
    {
        int a = 0;
        while (a < baseCounter)
        {
            // GetSlice reads element a of the array stored in the field named "baseS". Each base
            // slot up to baseCounter must therefore reference an object with a transform, because
            // Maper reads its position.
            Maper(RuntimeServices.GetSlice(this, "baseS", new object[] { a }), baseIconU[a], baseIconB[a]);
            checked { ++a; }
        }
        a = 0;
        while (a < targetCounter)
        {
            // A target entry that converts to false has both of its icons hidden instead of being
            // positioned. This lets a target slot be empty.
            if (RuntimeServices.ToBool(RuntimeServices.GetSlice(this, "targetS", new object[] { a })))
            {
                Maper(RuntimeServices.GetSlice(this, "targetS", new object[] { a }), targetIconU[a], targetIconB[a]);
            }
            else
            {
                // Both icons get alpha 0 through the same value-type write-back used in Start, so
                // a target whose entry turns false disappears from the map.
                object iconU = targetIconU[a];
                object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
                object colorU = UnityRuntimeServices.GetProperty(textureU, "color");
                RuntimeServices.SetProperty(colorU, "a", 0);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(textureU, "color", colorU), new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
                object iconB = targetIconB[a];
                object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
                object colorB = UnityRuntimeServices.GetProperty(textureB, "color");
                RuntimeServices.SetProperty(colorB, "a", 0);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
				{
					new UnityRuntimeServices.MemberValueTypeChange(textureB, "color", colorB),
					new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB)
				});
            }
            checked { ++a; }
        }
        a = 0;
        while (a < shipCounter)
        {
            // Ships have no emptiness check, so every ship slot below shipCounter is passed
            // straight to Maper.
            Maper(RuntimeServices.GetSlice(this, "shipS", new object[] { a }), shipIconU[a], shipIconB[a]);
            checked { ++a; }
        }
    }

    /// <summary>
    /// Maper sets the visibility and placement of one icon pair for one tracked object, using
    /// offsets from Role. It first picks which icon of the pair shows, based on height. It then
    /// computes dx as the object's x minus Role's x and dz as the object's z minus Role's z. Each
    /// offset is mapped to a pixel coordinate at a quarter pixel per world unit, clamped at -500
    /// and 440. Both icons always receive the same inset.
    /// </summary>
    public virtual void Maper(object stuff, object iconU, object iconB)
    {
        // When Role's y is at or below the object's y, the U icon is shown at half alpha and the B
        // icon is hidden. Equal heights pick U. For example, Role at y 10 and an object at y 12
        // show U.
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "y"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "y"))))
        {
            object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
            object colorU = UnityRuntimeServices.GetProperty(textureU, "color");
            RuntimeServices.SetProperty(colorU, "a", 0.5f);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
			{
				new UnityRuntimeServices.MemberValueTypeChange(textureU, "color", colorU),
				new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU)
			});
            object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
            object colorB = UnityRuntimeServices.GetProperty(textureB, "color");
            RuntimeServices.SetProperty(colorB, "a", 0);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
			{
				new UnityRuntimeServices.MemberValueTypeChange(textureB, "color", colorB),
				new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB)
			});
        }
        else
        {
            // This branch is reached when Role is higher than the object: U is hidden and B is
            // shown at half alpha.
            object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
            object colorU = UnityRuntimeServices.GetProperty(textureU, "color");
            RuntimeServices.SetProperty(colorU, "a", 0);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
			{
				new UnityRuntimeServices.MemberValueTypeChange(textureU, "color", colorU),
				new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU)
			});
            object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
            object colorB = UnityRuntimeServices.GetProperty(textureB, "color");
            RuntimeServices.SetProperty(colorB, "a", 0.5f);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
			{
				new UnityRuntimeServices.MemberValueTypeChange(textureB, "color", colorB),
				new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB)
			});
        }
        // When dx is 440 or more, the x inset is pinned to 235. This equals 125 + 440/4, so the
        // pinned value matches the linear formula used below at the boundary and the icon does not
        // jump when it crosses it.
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "x"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "x")), 440)))
        {
            // When dz is 440 or more, the y inset is pinned to -15, which is -125 + 440/4. The
            // three z checks in this branch are mutually exclusive.
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), 440)))
            {
                Rect insetU = new Rect(235f, -15f, 15f, 15f);
                object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
                RuntimeServices.SetProperty(textureU, "pixelInset", insetU);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
                Rect insetB = new Rect(235f, -15f, 15f, 15f);
                object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
                RuntimeServices.SetProperty(textureB, "pixelInset", insetB);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB) });
            }
            // When dz is -500 or less, the y inset is pinned to -250, which is -125 + (-500)/4.
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), -500)))
            {
                Rect insetU = new Rect(235f, -250f, 15f, 15f);
                object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
                RuntimeServices.SetProperty(textureU, "pixelInset", insetU);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
                Rect insetB = new Rect(235f, -250f, 15f, 15f);
                object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
                RuntimeServices.SetProperty(textureB, "pixelInset", insetB);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB) });
            }
            // When dz lies strictly between -500 and 440, the y inset follows -125 + dz/4. For
            // example, dz = -100 gives -125 - 25 = -150.
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), -500)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), 440)))
            {
                // The offset is computed at runtime through dynamic operators and then unboxed to
                // float for the Rect. The same expression is repeated for the B icon.
                Rect insetU = new Rect(235f, RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", -125, RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), 4))), 15f, 15f);
                object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
                RuntimeServices.SetProperty(textureU, "pixelInset", insetU);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
                Rect insetB = new Rect(235f, RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", -125, RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), 4))), 15f, 15f);
                object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
                RuntimeServices.SetProperty(textureB, "pixelInset", insetB);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB) });
            }
        }
        else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "x"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "x")), -500)))
        {
            // This branch is reached when dx is -500 or less. The x inset is pinned to 0, which is
            // 125 + (-500)/4, and the same three-way z mapping as above picks y.
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), 440)))
            {
                Rect insetU = new Rect(0f, -15f, 15f, 15f);
                object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
                RuntimeServices.SetProperty(textureU, "pixelInset", insetU);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
                Rect insetB = new Rect(0f, -15f, 15f, 15f);
                object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
                RuntimeServices.SetProperty(textureB, "pixelInset", insetB);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB) });
            }
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), -500)))
            {
                // With both offsets at or below -500, the icon sits at the box's lower-left inset
                // of (0, -250).
                Rect insetU = new Rect(0f, -250f, 15f, 15f);
                object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
                RuntimeServices.SetProperty(textureU, "pixelInset", insetU);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
                Rect insetB = new Rect(0f, -250f, 15f, 15f);
                object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
                RuntimeServices.SetProperty(textureB, "pixelInset", insetB);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB) });
            }
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), -500)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), 440)))
            {
                // When dx is pinned low and dz is in range, y follows -125 + dz/4. For example, dz
                // = 200 gives -75.
                Rect insetU = new Rect(0f, RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", -125, RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), 4))), 15f, 15f);
                object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
                RuntimeServices.SetProperty(textureU, "pixelInset", insetU);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
                Rect insetB = new Rect(0f, RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", -125, RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), 4))), 15f, 15f);
                object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
                RuntimeServices.SetProperty(textureB, "pixelInset", insetB);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB) });
            }
        }
        else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "x"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "x")), -500)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "x"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "x")), 440)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), 440)))
        {
            // When dx is strictly between -500 and 440 and dz is 440 or more, x follows 125 + dx/4
            // and y is pinned to -15. For example, dx = 200 gives an x of 175.
            Rect insetU = new Rect(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", 125, RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "x"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "x")), 4))), -15f, 15f, 15f);
            object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
            RuntimeServices.SetProperty(textureU, "pixelInset", insetU);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
            Rect insetB = new Rect(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", 125, RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "x"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "x")), 4))), -15f, 15f, 15f);
            object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
            RuntimeServices.SetProperty(textureB, "pixelInset", insetB);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB) });
        }
        else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "x"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "x")), -500)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "x"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "x")), 440)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), -500)))
        {
            // When dx is in range and dz is -500 or less, x follows 125 + dx/4 and y is pinned to
            // -250. For example, dx = -100 gives an x of 100.
            Rect insetU = new Rect(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", 125, RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "x"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "x")), 4))), -250f, 15f, 15f);
            object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
            RuntimeServices.SetProperty(textureU, "pixelInset", insetU);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
            Rect insetB = new Rect(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", 125, RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "x"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "x")), 4))), -250f, 15f, 15f);
            object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
            RuntimeServices.SetProperty(textureB, "pixelInset", insetB);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB) });
        }
        else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "x"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "x")), -500)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "x"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "x")), 440)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), -500)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), 440)))
        {
            // When both offsets are in range, both coordinates are linear. For example, dx = 200
            // and dz = -100 give an inset of (175, -150). An object directly level with Role in x
            // and z, with dx = dz = 0, lands at (125, -125), the centre of the 250 by 250 span
            // that runs from 0 to 235 + 15 across and from -250 to -15 + 15 down.
            Rect insetU = new Rect(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", 125, RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "x"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "x")), 4))), RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", -125, RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), 4))), 15f, 15f);
            object textureU = UnityRuntimeServices.GetProperty(iconU, "guiTexture");
            RuntimeServices.SetProperty(textureU, "pixelInset", insetU);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconU, "guiTexture", textureU) });
            // The B icon gets the identical inset so it stays in place whenever the pair switches
            // visibility.
            Rect insetB = new Rect(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", 125, RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "x"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "x")), 4))), RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", -125, RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(stuff, "transform"), "position"), "z"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "position"), "z")), 4))), 15f, 15f);
            object textureB = UnityRuntimeServices.GetProperty(iconB, "guiTexture");
            RuntimeServices.SetProperty(textureB, "pixelInset", insetB);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(iconB, "guiTexture", textureB) });
        }
    }

    /// <summary>
    /// Draws the centre marker each GUI pass. The rotation applies to the GUI drawing done after it
    /// within this call.
    /// </summary>
    public virtual void OnGUI()
    {
        // eulerAngles.y is Role's yaw in degrees, which is the unit RotateAroundPivot expects.
        this.roleRotation = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.role, "transform"), "eulerAngles"), "y");
        // Rotates the GUI matrix around the point (125, 125), which is the centre of the 15 by 15
        // marker drawn next.
        GUIUtility.RotateAroundPivot(RuntimeServices.UnboxSingle(this.roleRotation), new Vector2(125f, 125f));
        // A top-left corner of 117.5 plus half of the 15-pixel size (7.5) puts the marker's centre
        // exactly on the pivot at 125, so it spins in place.
        GUI.DrawTexture(new Rect(117.5f, 117.5f, 15f, 15f), this.mapIcon);
    }
}
