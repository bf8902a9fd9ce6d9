/*
 * Flies the object it is attached to from keyboard input each frame, and drives a five-step speed
 * gauge and a distance alarm. Start looks up the alarm and five gauge icons by name and hides them
 * all. Update measures the distance to the mothership to show the alarm or force a stop, then
 * reads flight keys: space switches between powered flight and coasting, shift with w or s changes
 * speed and fires the sparks, and the other keys rotate. Every movement branch calls SpeedIcon,
 * which lights one gauge icon for the speed it is given. Members are reached through late-bound
 * RuntimeServices calls, and moveFlag, rampSpeed, coastSpeed and starts carry state from frame to
 * frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class roleMove : MonoBehaviour
{
	/// <summary>
	/// Step in local units moved along the local z axis each frame while cruising; shift boosting
	/// or slowing changes it in 0.003 steps between minSpeed and maxSpeed, and the new value stays
	/// as the cruise speed.
	/// </summary>
	public float speed;

	/// <summary>
	/// Degrees per frame for yaw (a/d) and pitch (w/s); nothing scales it by frame time, so the
	/// turn rate follows the frame rate.
	/// </summary>
	public float direct;

	/// <summary>
	/// Degrees per frame for roll on q/e, also unscaled by frame time.
	/// </summary>
	public float roll;

	/// <summary>
	/// Upper clamp for boosting and the scale of the gauge: SpeedIcon splits the range up to
	/// maxSpeed into five bands, each 0.2 × maxSpeed wide.
	/// </summary>
	public float maxSpeed;

	/// <summary>
	/// Lower clamp for slowing; any speed at or below it blanks the whole gauge.
	/// </summary>
	public float minSpeed;

	/// <summary>
	/// The distance from this transform to the mothership sets the alarm at 2000 units and the
	/// forced stop at 2500.
	/// </summary>
	public GameObject mothership;

	/// <summary>
	/// Start gathers spark1 to spark3 into sparkS; their particleEmitter.emit is on while boosting
	/// or slowing and off otherwise.
	/// </summary>
	public GameObject spark1;

	public GameObject spark2;

	public GameObject spark3;

	/// <summary>
	/// How many entries of sparkS, counted from the first, are switched each frame.
	/// </summary>
	public int sparkNumber;

	private object speed1;

	private object speed2;

	private object speed3;

	private object speed4;

	private object speed5;

	/// <summary>
	/// The five gauge icons, index 0 for the lowest band through 4 for the highest; they are read
	/// by index through GetSlice.
	/// </summary>
	private object speedS;

	private object sparkS;

	/// <summary>
	/// Current step while accelerating after a start; boosting or slowing sets it to maxSpeed + 1
	/// to mark the ramp as finished.
	/// </summary>
	private float rampSpeed;

	/// <summary>
	/// Step used while coasting after a stop; it shrinks each frame and coasting ends once it is
	/// zero or below.
	/// </summary>
	private float coastSpeed;

	private int starts;

	private object alarm;

	/// <summary>
	/// True while under power (ramping or cruising), false while coasting or parked.
	/// </summary>
	private bool moveFlag;

	/// <summary>
	/// Whole-number distance to the mothership, boxed, recomputed every frame.
	/// </summary>
	private object farAway;

	public bool hold;

	public roleMove()
	{
		// speed has no initializer, so coastSpeed starts at its default of zero here; coasting is
		// also held back by starts, which begins at zero.
		coastSpeed = speed;
	}

	public virtual void Start()
	{
		object icon = default(object);
		object texture = default(object);
		// GameObject.Find only finds active objects, so these names must match active scene
		// objects when Start runs.
		alarm = GameObject.Find("alarm");
		speed1 = GameObject.Find("speed1");
		speed2 = GameObject.Find("speed2");
		speed3 = GameObject.Find("speed3");
		speed4 = GameObject.Find("speed4");
		speed5 = GameObject.Find("speed5");
		// The order here fixes the gauge order: speed1 becomes band 0 and speed5 band 4.
		speedS = new Array(new object[5] { speed1, speed2, speed3, speed4, speed5 });
		sparkS = new Array(new object[3] { spark1, spark2, spark3 });
		// Hides every gauge icon, so nothing shows until SpeedIcon first runs.
		for (int i = 0; i < 5; i = checked(i + 1))
		{
			int alpha = 0;
			icon = RuntimeServices.GetSlice(this, "speedS", new object[1] { (object)i });
			texture = UnityRuntimeServices.GetProperty(icon, "guiTexture");
			object color = UnityRuntimeServices.GetProperty(texture, "color");
			RuntimeServices.SetProperty(color, "a", (object)alpha);
			// Color is a struct, so the changed copy is written back up the chain: color into the
			// guiTexture, the guiTexture into the icon, and the icon into its speedS slot; without
			// this the alpha change would be lost.
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
			{
				new UnityRuntimeServices.MemberValueTypeChange(texture, "color", color),
				new UnityRuntimeServices.MemberValueTypeChange(icon, "guiTexture", texture),
				new UnityRuntimeServices.SliceValueTypeChange(speedS, (object)i, icon)
			});
		}
		// The alarm also starts hidden; Update sets its alpha every frame from then on.
		int alarmAlpha = 0;
		object alarmTexture = UnityRuntimeServices.GetProperty(alarm, "guiTexture");
		object alarmColor = UnityRuntimeServices.GetProperty(alarmTexture, "color");
		RuntimeServices.SetProperty(alarmColor, "a", (object)alarmAlpha);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
		{
			new UnityRuntimeServices.MemberValueTypeChange(alarmTexture, "color", alarmColor),
			new UnityRuntimeServices.MemberValueTypeChange(alarm, "guiTexture", alarmTexture)
		});
	}

	public virtual void Update()
	{
		// The distance is floored, so 1999.7 gives 1999 and the alarm first shows at 2000 whole
		// units.
		farAway = (object)Mathf.FloorToInt(Vector3.Distance(base.transform.position, mothership.transform.position));
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", farAway, (object)2000)))
		{
			float alpha = 0.5f;
			object texture = UnityRuntimeServices.GetProperty(alarm, "guiTexture");
			object color = UnityRuntimeServices.GetProperty(texture, "color");
			RuntimeServices.SetProperty(color, "a", (object)alpha);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
			{
				new UnityRuntimeServices.MemberValueTypeChange(texture, "color", color),
				new UnityRuntimeServices.MemberValueTypeChange(alarm, "guiTexture", texture)
			});
		}
		else
		{
			int alpha = 0;
			object texture = UnityRuntimeServices.GetProperty(alarm, "guiTexture");
			object color = UnityRuntimeServices.GetProperty(texture, "color");
			RuntimeServices.SetProperty(color, "a", (object)alpha);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
			{
				new UnityRuntimeServices.MemberValueTypeChange(texture, "color", color),
				new UnityRuntimeServices.MemberValueTypeChange(alarm, "guiTexture", texture)
			});
		}
		// moveFlag is forced off every frame the distance stays at 2500 or more, and coastSpeed is
		// not updated here, so any coast that follows uses whatever value coastSpeed already
		// holds.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", farAway, (object)2500)))
		{
			moveFlag = false;
		}
		bool forwardKey = Input.GetKey("w");
		bool backKey = Input.GetKey("s");
		bool leftKey = Input.GetKey("a");
		bool rightKey = Input.GetKey("d");
		bool rollLeftKey = Input.GetKey("q");
		bool rollRightKey = Input.GetKey("e");
		bool rightShiftKey = Input.GetKey(KeyCode.RightShift);
		bool leftShiftKey = Input.GetKey(KeyCode.LeftShift);
		// All flight input, and so all movement, rotation, spark and gauge updates, runs only
		// while the option component's visible value equals 0; otherwise the ship stays where it
		// is this frame.
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GetComponent("option"), "visible"), (object)0))
		{
			// GetKeyDown is true only on the frame the key goes down, so holding space toggles
			// once.
			bool spaceKey = Input.GetKeyDown("space");
			// Space toggles between cruising and coasting. Stopping copies the current speed,
			// rampSpeed while it is still ramping up, into coastSpeed so the coast starts from it;
			// starting resets rampSpeed to zero.
			if (spaceKey)
			{
				if (moveFlag)
				{
					moveFlag = false;
					// Example: stopping with rampSpeed at 0.15 and speed at 0.3 coasts from 0.15;
					// once rampSpeed has passed speed, the coast starts from speed.
					coastSpeed = rampSpeed < speed ? rampSpeed : speed;
				}
				else
				{
					moveFlag = true;
					// starts only marks that the ship has been started at least once, so coasting can't
					// run before the first start. It is reset to 1 while coasting, so it can't
					// keep growing.
					starts = checked(starts + 1);
					rampSpeed = 0f;
				}
			}
			// Coasting moves forward by coastSpeed and loses 0.003 each frame until it reaches zero.
			// From 0.3 that takes 100 frames.
			if (starts > 0 && !moveFlag && !(coastSpeed <= 0f))
			{
				base.transform.Translate(0f, 0f, coastSpeed);
				SpeedIcon(coastSpeed);
				coastSpeed -= 0.003f;
				starts = 1;
			}
			// Ramp-up after a start: rampSpeed rises by 0.003 per frame until it reaches speed, then the
			// next block holds it there. Both blocks are skipped while a shift boost is held,
			// because boosting drives movement itself.
			if (moveFlag && !(rampSpeed >= speed) && ((!forwardKey || !leftShiftKey) && ((!forwardKey || !rightShiftKey) && ((!backKey || !leftShiftKey) && (!backKey || !rightShiftKey)))))
			{
				// With speed 0.3, the ramp from zero takes 100 frames before the cruise block
				// below takes over.
				base.transform.Translate(0f, 0f, rampSpeed);
				SpeedIcon(rampSpeed);
				rampSpeed += 0.003f;
			}
			// Once rampSpeed has passed speed, the ship cruises at speed. Boosting sets rampSpeed
			// above maxSpeed, so the ramp is skipped after a boost.
			if (moveFlag && !(rampSpeed <= speed) && ((!forwardKey || !leftShiftKey) && ((!forwardKey || !rightShiftKey) && ((!backKey || !leftShiftKey) && (!backKey || !rightShiftKey)))))
			{
				// This uses the speed field, which boosting may have changed, so after a boost to
				// 0.5 the ship cruises at 0.5.
				base.transform.Translate(0f, 0f, speed);
				SpeedIcon(speed);
			}
			// && binds tighter than ||, so w with left shift boosts only while moveFlag is true,
			// but w with right shift boosts even while parked or coasting.
			if ((moveFlag && forwardKey && leftShiftKey) || (forwardKey && rightShiftKey))
			{
				// At maxSpeed the step still runs and the clamp below pulls it back, so speed
				// settles exactly at maxSpeed; from 0.5 to a maxSpeed of 0.6 takes about 34
				// frames.
				if (!(speed > maxSpeed))
				{
					speed += 0.003f;
				}
				if (!(speed <= maxSpeed))
				{
					speed = maxSpeed;
				}
				base.transform.Translate(0f, 0f, speed);
				SpeedIcon(speed);
				// Pushing rampSpeed above maxSpeed, and so above speed, puts the ship straight into
				// cruising at the new speed once the boost ends, with no new ramp.
				rampSpeed = maxSpeed + 1f;
				// Sparks are switched on every frame the boost is held.
				for (int index = 0; index < sparkNumber; index = checked(index + 1))
				{
					bool emit = true;
					object spark = RuntimeServices.GetSlice(this, "sparkS", new object[1] { (object)index });
					object emitter = UnityRuntimeServices.GetProperty(spark, "particleEmitter");
					RuntimeServices.SetProperty(emitter, "emit", (object)emit);
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
					{
						new UnityRuntimeServices.MemberValueTypeChange(spark, "particleEmitter", emitter),
						new UnityRuntimeServices.SliceValueTypeChange(sparkS, (object)index, spark)
					});
				}
			}
			else if ((moveFlag && backKey && leftShiftKey) || (backKey && rightShiftKey))
			{
				// Slowing follows the boost pattern, only downward: from 0.3 to a minSpeed of 0.1
				// takes about 67 frames. Because this is an else-if, holding w and s together with
				// shift boosts.
				if (!(speed < minSpeed))
				{
					speed -= 0.003f;
				}
				if (!(speed >= minSpeed))
				{
					speed = minSpeed;
				}
				base.transform.Translate(0f, 0f, speed);
				SpeedIcon(speed);
				// Also marks the ramp as finished, so after release the ship cruises at the
				// lowered speed.
				rampSpeed = maxSpeed + 1f;
				for (int index = 0; index < sparkNumber; index = checked(index + 1))
				{
					bool emit = true;
					object spark = RuntimeServices.GetSlice(this, "sparkS", new object[1] { (object)index });
					object emitter = UnityRuntimeServices.GetProperty(spark, "particleEmitter");
					RuntimeServices.SetProperty(emitter, "emit", (object)emit);
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
					{
						new UnityRuntimeServices.MemberValueTypeChange(spark, "particleEmitter", emitter),
						new UnityRuntimeServices.SliceValueTypeChange(sparkS, (object)index, spark)
					});
				}
			}
			else
			{
				// Sparks go off whenever neither boost nor slow applies, including while parked or
				// coasting.
				for (int index = 0; index < sparkNumber; index = checked(index + 1))
				{
					bool emit = false;
					object spark = RuntimeServices.GetSlice(this, "sparkS", new object[1] { (object)index });
					object emitter = UnityRuntimeServices.GetProperty(spark, "particleEmitter");
					RuntimeServices.SetProperty(emitter, "emit", (object)emit);
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
					{
						new UnityRuntimeServices.MemberValueTypeChange(spark, "particleEmitter", emitter),
						new UnityRuntimeServices.SliceValueTypeChange(sparkS, (object)index, spark)
					});
				}
			}
			// Rotate takes Euler degrees in local space; a turns by -direct about y and d by
			// +direct, so holding both cancels out.
			if (leftKey)
			{
				float angle = direct;
				base.transform.Rotate(0f, 0f - angle, 0f);
			}
			if (rightKey)
			{
				float angle = direct;
				base.transform.Rotate(0f, angle, 0f);
			}
			// This reduces to w held with neither shift key, so w pitches only when it is not
			// boosting; the s check below works the same way.
			if (forwardKey && (!forwardKey || !leftShiftKey) && (!forwardKey || !rightShiftKey))
			{
				float angle = direct;
				base.transform.Rotate(0f - angle, 0f, 0f);
			}
			if (backKey && (!backKey || !leftShiftKey) && (!backKey || !rightShiftKey))
			{
				float angle = direct;
				base.transform.Rotate(angle, 0f, 0f);
			}
			// q and e roll about the local z axis in opposite directions by roll degrees.
			if (rollLeftKey)
			{
				float angle = roll;
				base.transform.Rotate(0f, 0f, angle);
			}
			if (rollRightKey)
			{
				float angle = roll;
				base.transform.Rotate(0f, 0f, 0f - angle);
			}
		}
	}

	/// <summary>
	/// Lights one icon at alpha 0.5 and hides the other four, chosen by where the given value falls
	/// against minSpeed and fractions of maxSpeed. The parameter shadows the speed field, so the
	/// caller's value (rampSpeed, coastSpeed or speed) is what gets banded. Comparisons go through
	/// late-bound operators on boxed values.
	/// </summary>
	public virtual void SpeedIcon(object speed)
	{
		// This check comes first, so a value equal to minSpeed hides every icon even though the
		// next band also includes it.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", speed, (object)minSpeed)))
		{
			for (int i = 0; i < 5; i = checked(i + 1))
			{
				int alpha = 0;
				object icon = RuntimeServices.GetSlice(this, "speedS", new object[1] { (object)i });
				object texture = UnityRuntimeServices.GetProperty(icon, "guiTexture");
				object color = UnityRuntimeServices.GetProperty(texture, "color");
				RuntimeServices.SetProperty(color, "a", (object)alpha);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
				{
					new UnityRuntimeServices.MemberValueTypeChange(texture, "color", color),
					new UnityRuntimeServices.MemberValueTypeChange(icon, "guiTexture", texture),
					new UnityRuntimeServices.SliceValueTypeChange(speedS, (object)i, icon)
				});
			}
		}
		else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", speed, (object)minSpeed)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", speed, (object)(maxSpeed * 0.2f))))
		{
			// Band 0 runs from minSpeed up to 0.2 × maxSpeed; with maxSpeed 1, a value of 0.15
			// lights icon 0.
			float alpha = 0.5f;
			object icon = RuntimeServices.GetSlice(this, "speedS", new object[1] { (object)0 });
			object texture = UnityRuntimeServices.GetProperty(icon, "guiTexture");
			object color = UnityRuntimeServices.GetProperty(texture, "color");
			RuntimeServices.SetProperty(color, "a", (object)alpha);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
			{
				new UnityRuntimeServices.MemberValueTypeChange(texture, "color", color),
				new UnityRuntimeServices.MemberValueTypeChange(icon, "guiTexture", texture),
				new UnityRuntimeServices.SliceValueTypeChange(speedS, (object)0, icon)
			});
			// Every other index is set to zero alpha, so only one icon shows at a time.
			for (int i = 0; i < 5; i = checked(i + 1))
			{
				if (i == 0)
				{
					continue;
				}
				int hiddenAlpha = 0;
				object otherIcon = RuntimeServices.GetSlice(this, "speedS", new object[1] { (object)i });
				object otherTexture = UnityRuntimeServices.GetProperty(otherIcon, "guiTexture");
				object otherColor = UnityRuntimeServices.GetProperty(otherTexture, "color");
				RuntimeServices.SetProperty(otherColor, "a", (object)hiddenAlpha);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
				{
					new UnityRuntimeServices.MemberValueTypeChange(otherTexture, "color", otherColor),
					new UnityRuntimeServices.MemberValueTypeChange(otherIcon, "guiTexture", otherTexture),
					new UnityRuntimeServices.SliceValueTypeChange(speedS, (object)i, otherIcon)
				});
			}
		}
		else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", speed, (object)(maxSpeed * 0.2f))) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", speed, (object)(maxSpeed * 0.4f))))
		{
			// Band 1 covers above 0.2 up to 0.4 × maxSpeed; with maxSpeed 1, a value of 0.3 lights
			// icon 1.
			float alpha = 0.5f;
			object icon = RuntimeServices.GetSlice(this, "speedS", new object[1] { (object)1 });
			object texture = UnityRuntimeServices.GetProperty(icon, "guiTexture");
			object color = UnityRuntimeServices.GetProperty(texture, "color");
			RuntimeServices.SetProperty(color, "a", (object)alpha);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
			{
				new UnityRuntimeServices.MemberValueTypeChange(texture, "color", color),
				new UnityRuntimeServices.MemberValueTypeChange(icon, "guiTexture", texture),
				new UnityRuntimeServices.SliceValueTypeChange(speedS, (object)1, icon)
			});
			for (int i = 0; i < 5; i = checked(i + 1))
			{
				if (i == 1)
				{
					continue;
				}
				int hiddenAlpha = 0;
				object otherIcon = RuntimeServices.GetSlice(this, "speedS", new object[1] { (object)i });
				object otherTexture = UnityRuntimeServices.GetProperty(otherIcon, "guiTexture");
				object otherColor = UnityRuntimeServices.GetProperty(otherTexture, "color");
				RuntimeServices.SetProperty(otherColor, "a", (object)hiddenAlpha);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
				{
					new UnityRuntimeServices.MemberValueTypeChange(otherTexture, "color", otherColor),
					new UnityRuntimeServices.MemberValueTypeChange(otherIcon, "guiTexture", otherTexture),
					new UnityRuntimeServices.SliceValueTypeChange(speedS, (object)i, otherIcon)
				});
			}
		}
		else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", speed, (object)(maxSpeed * 0.4f))) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", speed, (object)(maxSpeed * 0.6f))))
		{
			// Band 2 covers above 0.4 up to 0.6 × maxSpeed; with maxSpeed 1, a value of 0.5 lights
			// icon 2.
			float alpha = 0.5f;
			object icon = RuntimeServices.GetSlice(this, "speedS", new object[1] { (object)2 });
			object texture = UnityRuntimeServices.GetProperty(icon, "guiTexture");
			object color = UnityRuntimeServices.GetProperty(texture, "color");
			RuntimeServices.SetProperty(color, "a", (object)alpha);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
			{
				new UnityRuntimeServices.MemberValueTypeChange(texture, "color", color),
				new UnityRuntimeServices.MemberValueTypeChange(icon, "guiTexture", texture),
				new UnityRuntimeServices.SliceValueTypeChange(speedS, (object)2, icon)
			});
			for (int i = 0; i < 5; i = checked(i + 1))
			{
				if (i == 2)
				{
					continue;
				}
				int hiddenAlpha = 0;
				object otherIcon = RuntimeServices.GetSlice(this, "speedS", new object[1] { (object)i });
				object otherTexture = UnityRuntimeServices.GetProperty(otherIcon, "guiTexture");
				object otherColor = UnityRuntimeServices.GetProperty(otherTexture, "color");
				RuntimeServices.SetProperty(otherColor, "a", (object)hiddenAlpha);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
				{
					new UnityRuntimeServices.MemberValueTypeChange(otherTexture, "color", otherColor),
					new UnityRuntimeServices.MemberValueTypeChange(otherIcon, "guiTexture", otherTexture),
					new UnityRuntimeServices.SliceValueTypeChange(speedS, (object)i, otherIcon)
				});
			}
		}
		else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", speed, (object)(maxSpeed * 0.6f))) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", speed, (object)(maxSpeed * 0.8f))))
		{
			// Band 3 covers above 0.6 up to 0.8 × maxSpeed; with maxSpeed 1, a value of 0.7 lights
			// icon 3.
			float alpha = 0.5f;
			object icon = RuntimeServices.GetSlice(this, "speedS", new object[1] { (object)3 });
			object texture = UnityRuntimeServices.GetProperty(icon, "guiTexture");
			object color = UnityRuntimeServices.GetProperty(texture, "color");
			RuntimeServices.SetProperty(color, "a", (object)alpha);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
			{
				new UnityRuntimeServices.MemberValueTypeChange(texture, "color", color),
				new UnityRuntimeServices.MemberValueTypeChange(icon, "guiTexture", texture),
				new UnityRuntimeServices.SliceValueTypeChange(speedS, (object)3, icon)
			});
			for (int i = 0; i < 5; i = checked(i + 1))
			{
				if (i == 3)
				{
					continue;
				}
				int hiddenAlpha = 0;
				object otherIcon = RuntimeServices.GetSlice(this, "speedS", new object[1] { (object)i });
				object otherTexture = UnityRuntimeServices.GetProperty(otherIcon, "guiTexture");
				object otherColor = UnityRuntimeServices.GetProperty(otherTexture, "color");
				RuntimeServices.SetProperty(otherColor, "a", (object)hiddenAlpha);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
				{
					new UnityRuntimeServices.MemberValueTypeChange(otherTexture, "color", otherColor),
					new UnityRuntimeServices.MemberValueTypeChange(otherIcon, "guiTexture", otherTexture),
					new UnityRuntimeServices.SliceValueTypeChange(speedS, (object)i, otherIcon)
				});
			}
		}
		else
		{
			// A value above maxSpeed reaches this point and returns without touching any icon, so
			// the gauge keeps what it showed before.
			if (!RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", speed, (object)(maxSpeed * 0.8f))) || !RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", speed, (object)maxSpeed)))
			{
				return;
			}
			// Band 4 covers above 0.8 × maxSpeed up to maxSpeed; with maxSpeed 1, a value of 0.9
			// lights icon 4.
			float alpha = 0.5f;
			object icon = RuntimeServices.GetSlice(this, "speedS", new object[1] { (object)4 });
			object texture = UnityRuntimeServices.GetProperty(icon, "guiTexture");
			object color = UnityRuntimeServices.GetProperty(texture, "color");
			RuntimeServices.SetProperty(color, "a", (object)alpha);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
			{
				new UnityRuntimeServices.MemberValueTypeChange(texture, "color", color),
				new UnityRuntimeServices.MemberValueTypeChange(icon, "guiTexture", texture),
				new UnityRuntimeServices.SliceValueTypeChange(speedS, (object)4, icon)
			});
			for (int i = 0; i < 5; i = checked(i + 1))
			{
				if (i == 4)
				{
					continue;
				}
				int hiddenAlpha = 0;
				object otherIcon = RuntimeServices.GetSlice(this, "speedS", new object[1] { (object)i });
				object otherTexture = UnityRuntimeServices.GetProperty(otherIcon, "guiTexture");
				object otherColor = UnityRuntimeServices.GetProperty(otherTexture, "color");
				RuntimeServices.SetProperty(otherColor, "a", (object)hiddenAlpha);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
				{
					new UnityRuntimeServices.MemberValueTypeChange(otherTexture, "color", otherColor),
					new UnityRuntimeServices.MemberValueTypeChange(otherIcon, "guiTexture", otherTexture),
					new UnityRuntimeServices.SliceValueTypeChange(speedS, (object)i, otherIcon)
				});
			}
		}
	}

	public virtual void Main()
	{
	}
}
