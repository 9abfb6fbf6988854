/*
 * Moves an enemy shot down its own y axis at 15 units per second. It is removed when it touches
 * the player or the lower, Left or Right boundary.
 */
using UnityEngine;


public class enemyLazer : MonoBehaviour {
	public float speed= 15.0f;
	public Transform target;
	public Transform myTransform;

	// Use this for initialization
	void Awake () {

		
	}
	
	void Start () {
		// Only in Level1 is the shot tilted -30 degrees about z, so it travels diagonally.
		if(Application.loadedLevelName == "Level1"){
			transform.Rotate (0, Time.deltaTime,-30,Space.Self);
		}
	}
	// Update is called once per frame
	void Update () {
		float flightControlForward = speed * Time.deltaTime *-1;
		transform.Translate (new Vector3 (0, flightControlForward, 0));
		Destroy(this.gameObject,12);
	}	
	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.tag=="Player")
			Destroy(this.gameObject);
		if(collision.gameObject.tag=="lower")
			Destroy(this.gameObject);
		if(collision.gameObject.tag=="Left")
			Destroy(this.gameObject);
		if(collision.gameObject.tag=="Right")
			Destroy(this.gameObject);
	}
}
