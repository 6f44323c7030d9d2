/*
 * Spins this object around its z axis at 120 degrees per second.
 */
using UnityEngine;

public class coin_rotation : MonoBehaviour
{
    void Start()
    {
        
    }
    
    void Update()
    {
        transform.Rotate(new Vector3(0, 0, 120) * Time.deltaTime);
              
    }
}
