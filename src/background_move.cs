/*
 * Moves this object's x back and forth between about -6 and 6 at 0.5 units per second, starting
 * from -5 and keeping y and z at 2, by flipping start and kraj at each end.
 */
using UnityEngine;

public class background_move : MonoBehaviour
{
    Transform pozadina;
    bool start;
    bool kraj;

    float brzina = 0.5f;
    float x_osa = -5f;

    void Start()
    {
        start = true;
        kraj = false;
        pozadina = GetComponent<Transform>();
    }
    
    void Update()
    {
        if(start == true && kraj == false)
        {
            x_osa += brzina * Time.deltaTime;
            pozadina.position = new Vector3(x_osa, 2, 2);

            // The return ends this frame at the turn, so the other direction begins on the next
            // frame.
            if(x_osa >= 6)
            {
                start = false;
                kraj = true;
                return;
            }
        }
        if(start == false)
        {
            if(kraj = true)
            {
                x_osa -= brzina * Time.deltaTime;
                pozadina.position = new Vector3(x_osa, 2, 2);

                if (x_osa <= -6)
                {
                    start = true;
                    kraj = false;
                    return;
                }
            }
        }
    }
}
