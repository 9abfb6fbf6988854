/*
 * Each frame advances an angle by speed and places the object at center, offset sideways by
 * radiusA times the angle's tangent.
 */
using System;
using UnityEngine;

[Serializable]
public class Movement2 : MonoBehaviour
{
	public Vector3 center;
	
	public float radiusA;
	
	public float radiusB;
	
	public float speed;
	
	public float angle;
	
	public float x;
	
	public float y;
	
	public Movement2()
	{
		center = new Vector3(0, 1, 0);
		radiusA = 5;
		radiusB = 10;
		speed = 1;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		angle += speed * Time.deltaTime;
		// At speed 1, the angle nears pi/2 after about 1.57 s, so x grows without bound and then
		// flips negative.
		x = radiusA * Mathf.Tan(angle);
		transform.position = center + new Vector3(x, y, 0.1f);
	}
	
	public virtual void Main()
	{
	}
}
