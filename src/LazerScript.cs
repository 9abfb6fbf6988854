/*
 * Moves the player's shot up its own y axis and settles each hit by the other object's tag.
 * Ordinary, tweenPlan and stealth enemies are destroyed for 50, 50 and 80 points. A BossEnemy
 * survives but gives 100. Enemy shots and the shot destroy each other.
 */
using UnityEngine;

public class LazerScript : MonoBehaviour {
	public float speed=5;
	public GameObject explossion;
	public Transform throw_Coins;

	
	// Use this for initialization
	void Start () {
		
		// In Level4 the shot travels at 8 units per second instead of 5.
		if(Application.loadedLevelName == "Level4"){
			speed += 3;
		}
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (new Vector3 (0, speed * Time.deltaTime, 0));
		Destroy(this.gameObject,10);
	}
	
	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.tag=="upper")
			Destroy(this.gameObject);
		
		
		if(collision.gameObject.tag=="enemy") {
			Destroy(this.gameObject);
			Destroy (collision.gameObject);
			// Destroy is deferred to the end of the frame, so the explosion still spawns at this
			// shot's position.
			startexplosion();
			Score.score+=50;
		} 
		if(collision.gameObject.tag=="BossEnemy") {
			Destroy(this.gameObject);
			startexplosion();
			Score.score+=100;
		} 

		if(collision.gameObject.tag=="tweenPlan") {
			Destroy(this.gameObject);
			Destroy (collision.gameObject);
			startexplosion();
			Score.score+=50;
			coins();
		}
		if(collision.gameObject.tag=="stealth") {
			Destroy(this.gameObject);
			Destroy (collision.gameObject);
			startexplosion();
			Score.score+=80;
		} 
		// Pickups only absorb the shot.
		if(collision.gameObject.tag=="life_Up")
			Destroy(this.gameObject);
		if(collision.gameObject.tag=="throw_boost")
			Destroy(this.gameObject);
		
		if(collision.gameObject.tag=="enemyLazer"){
			Destroy(this.gameObject);
			Destroy(collision.gameObject);
		}		
	}


	void startexplosion()
	{
		
		float X = transform.position.x;
		float Y = transform.position.y;
		Instantiate(explossion,transform.position,transform.rotation);
	}
		 void coins ()
	{
		
		float X = transform.position.x;
		float Y = transform.position.y;
		Instantiate(throw_Coins,transform.position,transform.rotation);
	}	
}
