/*
 * Drives a basic enemy ship tilted -30 degrees so it moves diagonally down, firing on a fixed
 * interval. A lazer hit spawns coins but leaves the ship in place. Boundary contact removes it.
 */
using UnityEngine;

public class enemyShip : MonoBehaviour {
	public float speed = 5.0f;
	public GameObject collissionWith;
	public Transform enemy_Lazer;
	public float efireRate = 0.5f;
	public float nextEnemyShot = 0.1f;
	public GameObject  enemy;
	public float moveThreshold;
	public Texture2D newTexture;
	public Transform throw_Coins;

	// Use this for initialization
	void Start () {
		transform.Rotate (0, Time.deltaTime,-30,Space.Self);
	}
	
	// Update is called once per frame
	void Update () {

		float flightControlForward = speed * Time.deltaTime *-1;
		transform.Translate (new Vector3 (0, flightControlForward, 0));

		if(Time.time >= nextEnemyShot)
		{
			// Shots spawn 0.3 left of and 0.2 above the ship's centre on z = 1, about every 0.5
			// seconds.
			Instantiate(enemy_Lazer,new Vector3(transform.position.x-0.3f,transform.position.y + 0.2f,1),Quaternion.identity);
			nextEnemyShot = Time.time + efireRate;
		}
		// Asks Unity to destroy the ship 12 seconds after this call.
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
