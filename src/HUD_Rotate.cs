/*
 * Spins its object each frame at x degrees per second.
 */
using UnityEngine;

public class HUD_Rotate : MonoBehaviour
{

    public int x;

    void Start()
    {

    }

    void Update()
    {
        // HakamImg turns about its local Y axis; every other object turns about Z.
        if (gameObject.name == "HakamImg")
        {
            gameObject.transform.Rotate(0, x * Time.deltaTime, 0);
        }
        else
        {
            gameObject.transform.Rotate(0, 0, x * Time.deltaTime);
        }
    }
}
