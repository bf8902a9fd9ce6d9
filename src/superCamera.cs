/*
 * Moves this camera around a target transform in one of three modes, which LateUpdate cycles with
 * the Tab key: a chase view that eases toward the target's full rotation, a trailing view that
 * eases yaw and height and then faces the target, and a free orbit driven by right-mouse drag and
 * the scroll wheel. Start finds three scene objects by name, and each mode sets the alpha of its
 * own object's guiTexture to 0.5 and the other two to 0, so the visible overlay shows the active
 * mode. Start must run before LateUpdate because the mode methods read those three objects.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class superCamera : MonoBehaviour
{
	/// <summary>
	/// The transform every mode positions the camera relative to; all three modes read it each
	/// frame.
	/// </summary>
	public Transform target;
	/// <summary>
	/// Horizontal distance behind the target used only by cameraLook.
	/// </summary>
	private float distance2;
	/// <summary>
	/// Orbit degrees per unit of mouse axis, scaled by 0.02 in cameraRoll.
	/// </summary>
	private float xSpeed;
	private float ySpeed;
	/// <summary>
	/// Bounds that cameraRoll clamps the orbit distance to.
	/// </summary>
	private float minDistance;
	private float maxDistance;
	private float wheelSpeed;
	private float x;
	private float y;
	/// <summary>
	/// Orbit distance kept between frames, so scroll changes accumulate.
	/// </summary>
	private float distance;
	/// <summary>
	/// Height above the target that cameraLook eases toward.
	/// </summary>
	private float height;
	/// <summary>
	/// Active mode: 0 chase, 1 trailing look, 2 orbit; LateUpdate keeps it in 0..2.
	/// </summary>
	private int vision;
	/// <summary>
	/// Held as object, so their guiTexture and color are reached by name through the runtime
	/// property helpers.
	/// </summary>
	private object camera1;
	private object camera2;
	private object camera3;

	public superCamera()
	{
		distance2 = 12f;
		xSpeed = 250f;
		ySpeed = 250f;
		minDistance = 10f;
		maxDistance = 300f;
		wheelSpeed = 100f;
		distance = 10f;
		height = 5f;
	}

	public virtual void Start()
	{
		camera1 = GameObject.Find("camera1");
		camera2 = GameObject.Find("camera2");
		camera3 = GameObject.Find("camera3");
		// Hides the overlays of camera2 and camera3; camera1's overlay keeps its scene alpha until
		// the first LateUpdate.
		object guiTexture = UnityRuntimeServices.GetProperty(camera2, "guiTexture");
		object color = UnityRuntimeServices.GetProperty(guiTexture, "color");
		RuntimeServices.SetProperty(color, "a", 0);
		// The color is a value type, so the changed copy must be written back into guiTexture and
		// guiTexture back into the object, or the alpha change is lost.
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
		{
			new UnityRuntimeServices.MemberValueTypeChange(guiTexture, "color", color),
			new UnityRuntimeServices.MemberValueTypeChange(camera2, "guiTexture", guiTexture)
		});
		object guiTexture2 = UnityRuntimeServices.GetProperty(camera3, "guiTexture");
		object color2 = UnityRuntimeServices.GetProperty(guiTexture2, "color");
		RuntimeServices.SetProperty(color2, "a", 0);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
		{
			new UnityRuntimeServices.MemberValueTypeChange(guiTexture2, "color", color2),
			new UnityRuntimeServices.MemberValueTypeChange(camera3, "guiTexture", guiTexture2)
		});
	}

	public virtual void LateUpdate()
	{
		if (Input.GetKeyDown(KeyCode.Tab))
		{
			// Tab steps 0 to 1 to 2, and 2 plus 1 gives 3, which wraps to 0, so the checked add
			// never reaches overflow.
			vision = checked(vision + 1);
			if (vision > 2)
			{
				vision = 0;
			}
		}
		if (vision == 0)
		{
			cameraFollow();
			return;
		}
		if (vision == 1)
		{
			cameraLook();
			return;
		}
		if (vision == 2)
		{
			cameraRoll();
		}
	}

	public virtual void cameraFollow()
	{
		float num = target.eulerAngles.y;
		float num2 = transform.eulerAngles.y;
		// Each axis moves a fixed fraction of the way toward the target's angle per call; with a
		// 0.02 fixed step the factor is 0.032, so a 90 degree gap shrinks by about 2.9 degrees.
		num2 = Mathf.LerpAngle(num2, num, Time.fixedDeltaTime * 1.6f);   //LerpAngle==插值处理
		float num3 = target.eulerAngles.x;
		float num4 = transform.eulerAngles.x;
		num4 = Mathf.LerpAngle(num4, num3, Time.fixedDeltaTime * 1.6f);
		float num5 = target.eulerAngles.z;
		float num6 = transform.eulerAngles.z;
		num6 = Mathf.LerpAngle(num6, num5, Time.fixedDeltaTime * 1.6f);
		Quaternion rotation = Quaternion.Euler(num4, num2, num6);
		// Rotates the offset into the eased frame, putting the camera 8 units behind and 2 above
		// the target in that frame.
		Vector3 position = rotation * new Vector3(0f, 2f, -8f) + target.position;
		transform.rotation = rotation;
		transform.position = position;   // 设置摄像位置（相对于玩家）
		object guiTexture = UnityRuntimeServices.GetProperty(camera1, "guiTexture");
		object color = UnityRuntimeServices.GetProperty(guiTexture, "color");
		RuntimeServices.SetProperty(color, "a", 0.5f);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
		{
			new UnityRuntimeServices.MemberValueTypeChange(guiTexture, "color", color),
			new UnityRuntimeServices.MemberValueTypeChange(camera1, "guiTexture", guiTexture)
		});
		object guiTexture2 = UnityRuntimeServices.GetProperty(camera2, "guiTexture");
		object color2 = UnityRuntimeServices.GetProperty(guiTexture2, "color");
		RuntimeServices.SetProperty(color2, "a", 0);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
		{
			new UnityRuntimeServices.MemberValueTypeChange(guiTexture2, "color", color2),
			new UnityRuntimeServices.MemberValueTypeChange(camera2, "guiTexture", guiTexture2)
		});
		object guiTexture3 = UnityRuntimeServices.GetProperty(camera3, "guiTexture");
		object color3 = UnityRuntimeServices.GetProperty(guiTexture3, "color");
		RuntimeServices.SetProperty(color3, "a", 0);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
		{
			new UnityRuntimeServices.MemberValueTypeChange(guiTexture3, "color", color3),
			new UnityRuntimeServices.MemberValueTypeChange(camera3, "guiTexture", guiTexture3)
		});
	}

	public virtual void cameraLook()
	{
		float num = target.eulerAngles.y;
		float num2 = target.position.y + height;
		float num3 = transform.eulerAngles.y;
		float num4 = transform.position.y;
		num3 = Mathf.LerpAngle(num3, num, Time.fixedDeltaTime * 1.6f);
		// Height is eased separately with plain Lerp, since it is a position, not an angle.
		num4 = Mathf.Lerp(num4, num2, Time.fixedDeltaTime * 1.6f);
		Quaternion rotation = Quaternion.Euler(0f, num3, 0f);
		// Places the camera distance2 units (12 by default) behind the target along the eased yaw,
		// then replaces only the height with the eased value.
		transform.position = target.position - rotation * new Vector3(0f, 0f, distance2);
		Vector3 position = transform.position;
		position.y = num4;
		transform.position = position;
		// Aiming after the move makes the camera face the target from its final position.
		transform.LookAt(target);
		object guiTexture = UnityRuntimeServices.GetProperty(camera1, "guiTexture");
		object color = UnityRuntimeServices.GetProperty(guiTexture, "color");
		RuntimeServices.SetProperty(color, "a", 0);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
		{
			new UnityRuntimeServices.MemberValueTypeChange(guiTexture, "color", color),
			new UnityRuntimeServices.MemberValueTypeChange(camera1, "guiTexture", guiTexture)
		});
		object guiTexture2 = UnityRuntimeServices.GetProperty(camera2, "guiTexture");
		object color2 = UnityRuntimeServices.GetProperty(guiTexture2, "color");
		RuntimeServices.SetProperty(color2, "a", 0.5f);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
		{
			new UnityRuntimeServices.MemberValueTypeChange(guiTexture2, "color", color2),
			new UnityRuntimeServices.MemberValueTypeChange(camera2, "guiTexture", guiTexture2)
		});
		object guiTexture3 = UnityRuntimeServices.GetProperty(camera3, "guiTexture");
		object color3 = UnityRuntimeServices.GetProperty(guiTexture3, "color");
		RuntimeServices.SetProperty(color3, "a", 0);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
		{
			new UnityRuntimeServices.MemberValueTypeChange(guiTexture3, "color", color3),
			new UnityRuntimeServices.MemberValueTypeChange(camera3, "guiTexture", guiTexture3)
		});
	}

	public virtual void cameraRoll()
	{
		Vector3 eulerAngles = transform.eulerAngles;
		// Angles are reloaded from the transform each call, so mouse deltas build on the rotation
		// left by whichever mode ran last.
		x = eulerAngles.y;
		y = eulerAngles.x;
		if (Input.GetMouseButton(1))
		{
			// A Mouse X value of 1 gives 1 * 250 * 0.02 = 5 degrees of yaw.
			x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
			y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
			// A single add or subtract keeps each angle within -360..360, since one frame's delta
			// rarely exceeds a full turn.
			if (x < -360f)
			{
				x += 360f;
			}
			if (y < -360f)
			{
				y += 360f;
			}
			if (x > 360f)
			{
				x -= 360f;
			}
			if (y > 360f)
			{
				y -= 360f;
			}
		}
		// A scroll value of 0.1 gives 0.1 * 100 = 10 units closer, and the clamp then holds
		// distance between 10 and 300.
		distance -= Input.GetAxis("Mouse ScrollWheel") * wheelSpeed;
		distance = Mathf.Clamp(distance, minDistance, maxDistance);
		Quaternion rotation = Quaternion.Euler(y, x, 0f);
		// The camera sits distance units behind the target along its own forward axis, so it
		// orbits the target.
		Vector3 position = rotation * new Vector3(0f, 0f, -distance) + target.position;
		transform.rotation = rotation;
		transform.position = position;
		object guiTexture = UnityRuntimeServices.GetProperty(camera1, "guiTexture");
		object color = UnityRuntimeServices.GetProperty(guiTexture, "color");
		RuntimeServices.SetProperty(color, "a", 0);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
		{
			new UnityRuntimeServices.MemberValueTypeChange(guiTexture, "color", color),
			new UnityRuntimeServices.MemberValueTypeChange(camera1, "guiTexture", guiTexture)
		});
		object guiTexture2 = UnityRuntimeServices.GetProperty(camera2, "guiTexture");
		object color2 = UnityRuntimeServices.GetProperty(guiTexture2, "color");
		RuntimeServices.SetProperty(color2, "a", 0);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
		{
			new UnityRuntimeServices.MemberValueTypeChange(guiTexture2, "color", color2),
			new UnityRuntimeServices.MemberValueTypeChange(camera2, "guiTexture", guiTexture2)
		});
		object guiTexture3 = UnityRuntimeServices.GetProperty(camera3, "guiTexture");
		object color3 = UnityRuntimeServices.GetProperty(guiTexture3, "color");
		RuntimeServices.SetProperty(color3, "a", 0.5f);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
		{
			new UnityRuntimeServices.MemberValueTypeChange(guiTexture3, "color", color3),
			new UnityRuntimeServices.MemberValueTypeChange(camera3, "guiTexture", guiTexture3)
		});
	}

	public virtual void Main()
	{
	}
}
