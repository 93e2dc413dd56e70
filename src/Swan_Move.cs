/*
 * Slides the object left by 0.08 per physics step, starting from x 20 and wrapping back to 20 on
 * reaching -20.
 */
using UnityEngine;

public class Swan_Move : MonoBehaviour {
    public float speed;

    public float x;
    // Use this for initialization
    void Start () {
        x = 20;
        gameObject.transform.position = new Vector3(x, 0, 0);
    }
	
	void FixedUpdate () {
        x -= 0.08f;

        // Crossing the 40 units takes 500 steps.
        if (x <= -20)
        {
            x = 20;
        }

        this.transform.position = new Vector3(x,0,0);
    }
}
