/*
 * Moves a shot down its own y axis at 15 units per second. It is removed on contact with the
 * player or the lower, Left or Right boundary.
 */
using UnityEngine;


public class jetLazer : MonoBehaviour {
	public float speed= 15.0f;
	// Use this for initialization
	void Start () {
		transform.Rotate (0, 0,40,Space.Self);
	}
	
	// Update is called once per frame
	void Update () {
		float flightControlForward = speed * Time.deltaTime *-1;
		transform.Translate (new Vector3 (0, flightControlForward, 0));
		Destroy(this.gameObject,12);
	}
	 
	void OnCollisionEnter(Collision collision){

		// Logs on every collision, before any tag is checked.
		Debug.Log("lower");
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
