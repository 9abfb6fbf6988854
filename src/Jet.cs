/*
 * Drives an enemy jet that slides down a tilted line and fires a shot on a fixed interval. A hit
 * from something tagged lazer spawns a coin pickup but leaves the jet in place. Contact with the
 * lower, Left or Right boundary removes it.
 */
using UnityEngine;

public class Jet : MonoBehaviour {
	public float speed = 5.0f;
	public Transform jet_Lazer;
	public float efireRate = 0.5f;
	public float nextEnemyShot = 0.1f;
	public GameObject  enemy;
	public float moveThreshold;
	public Transform throw_Coins;
	// Use this for initialization
	void Start () {
		// The 40-degree tilt about z makes the self-space Translate in Update move the jet
		// diagonally.
		transform.Rotate (0, Time.deltaTime,40,Space.Self);
	}
	
	// Update is called once per frame
	void Update () {
		float flightControlForward = speed * Time.deltaTime *-1;
		transform.Translate (new Vector3 (0, flightControlForward, 0));
		// nextEnemyShot starts at 0.1, so with the 0.5 rate shots fire at about 0.1, 0.6 and 1.1
		// seconds.
		if(Time.time >= nextEnemyShot)
		{
			Instantiate(jet_Lazer,new Vector3(transform.position.x,transform.position.y,1),Quaternion.identity);
			nextEnemyShot = Time.time + efireRate;
		}
		Destroy(this.gameObject,12);

	}
	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.tag=="lower")
			Destroy(this.gameObject);
		if(collision.gameObject.tag=="Left")
			Destroy(this.gameObject);
		if(collision.gameObject.tag=="Right")
			Destroy(this.gameObject);
		if(collision.gameObject.tag=="lazer")
			coins();
	}
	void coins ()
	{
		
		float X = transform.position.x;
		float Y = transform.position.y;
		Instantiate(throw_Coins,transform.position,transform.rotation);
	}
}
