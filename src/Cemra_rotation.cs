/*
 * Orbits this object around the target's position about the world up axis, turning rotation_angle
 * degrees every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Cemra_rotation : MonoBehaviour
{
	public Transform target;

	public float rotation_angle;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.RotateAround(target.transform.position, Vector3.up, rotation_angle);
	}

	public virtual void Main()
	{
	}
}
