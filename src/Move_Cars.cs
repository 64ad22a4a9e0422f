/*
 * Each frame moves the object a fraction speed × deltaTime of its remaining distance to target, so
 * it slows as it nears.
 */
using UnityEngine;

public class Move_Cars : MonoBehaviour {

    public Transform target;
    public float speed;

	void Start ()
    {

    }
	void Update ()
    {
        float step = speed * Time.deltaTime;
        transform.position = Vector3.Lerp(transform.position, target.position, step);
    }
}
