/*
 * Spins its object around the local Y axis at 15 degrees per second, independent of frame rate.
 */
using UnityEngine;

public class ball_rotation : MonoBehaviour {

    float brzina_rotiranja = 15f;
       
	void Start()
    {

	}
	

	void Update () 
    {
        transform.Rotate(new Vector3(0, brzina_rotiranja, 0) * Time.deltaTime);
	}
}
