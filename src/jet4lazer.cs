/// <summary>
/// Moves a projectile, tilted 15 degrees about world Z at start, down its own Y axis; it is
/// destroyed about 12 seconds after its first frame, or on hitting an object tagged Player, lower,
/// Left or Right.
/// </summary>
[System.Serializable]
public class jet4lazer : UnityEngine.MonoBehaviour
{
    public int speed;
    public jet4lazer() => speed = 5;
    public virtual void Start() => transform.Rotate(0, 0, 15, UnityEngine.Space.World);
    public virtual void Update()
    {
        // Translate works in local space, so the tilt angles the path; at speed 5 it covers 5
        // units per second.
        transform.Translate(new UnityEngine.Vector3(0, speed * UnityEngine.Time.deltaTime * -1, 0));
        UnityEngine.Object.Destroy(gameObject, 12);
    }
    public virtual void OnCollisionEnter(UnityEngine.Collision collision)
    {
        // Logs on every collision, whatever the tag.
        UnityEngine.Debug.Log("lower");
        if (collision.gameObject.tag == "Player") UnityEngine.Object.Destroy(gameObject);
        if (collision.gameObject.tag == "lower") UnityEngine.Object.Destroy(gameObject);
        if (collision.gameObject.tag == "Left") UnityEngine.Object.Destroy(gameObject);
        if (collision.gameObject.tag == "Right") UnityEngine.Object.Destroy(gameObject);
    }
}
