/*
 * Drives a slower enemy jet that moves down its own y axis and fires every efireRate seconds. When
 * a lazer hits it, both the jet and the shot are destroyed and 50 is added to the shared
 * Score.score. The level name read at start tunes its look, speed and fire rate.
 */
using UnityEngine;

public class Jet1 : MonoBehaviour {
	public float speed = 2.0f;
	public Transform jet1_Lazer;
	public float efireRate = 2.5f;
	public float nextEnemyShot = 0.1f;
	public GameObject  enemy;
	public float moveThreshold;
	public Texture2D newTexture;
	public int count ;
	public GameObject explossion;
	public bool hit = true;

	
	// Use this for initialization
	void Start () {
		
		bool nextStage = false;
		// Level2 gives a new texture, speed 3 and a 2.2-second rate; Level4 gives a 1.8-second
		// rate; any other level keeps speed 2 and a 2.5-second rate.
		if(Application.loadedLevelName == "Level2") 
		{
			gameObject.renderer.material.mainTexture = newTexture;
			speed +=1 ;
			efireRate -=0.3f;
		} if(Application.loadedLevelName == "Level4"){
			efireRate -=0.7f;
		}
		
	}
	void Update () {
		float flightControlForward = speed * Time.deltaTime *-1;
		transform.Translate (new Vector3 (0, flightControlForward, 0));
		if(Time.time >= nextEnemyShot)
		{
			// The shot starts one unit below the jet, on z = 1.
			Instantiate(jet1_Lazer,new Vector3(transform.position.x,transform.position.y - 1  ,1),Quaternion.identity);
			nextEnemyShot = Time.time + efireRate;
		}
		Destroy(this.gameObject,15);
	}

	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.tag=="lower")
			Destroy(this.gameObject);
		if(collision.gameObject.tag=="Left")
			Destroy(this.gameObject);
		if(collision.gameObject.tag=="Right")
			Destroy(this.gameObject);
		if(collision.gameObject.tag=="lazer") {
		
			Destroy(this.gameObject);
			Destroy (collision.gameObject);
			Score.score+=50;
		} 
	}


	void startexplosion()
	{
		float X = transform.position.x;
		float Y = transform.position.y;
		Instantiate(explossion,transform.position,transform.rotation);
	}

}
