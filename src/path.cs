using UnityEngine;
/// <summary>
/// Path.
/// this for super enemy tween for me circle.
/// </summary>
public class path : MonoBehaviour {

	void Start () 
	{
		iTween.MoveTo (this.gameObject, iTween.Hash (  "path", iTweenPath.GetPath("New Path 1"),  "Time", 50 ));
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Turns 0.25 degrees per frame, so spin speed follows frame rate: 15 degrees per second at
		// 60 fps.
		transform.Rotate(0,0,-0.25f,Space.Self); // object spinning
		Destroy(this.gameObject,20);
	}

}
