/*
 * Costs 5 points for each ball that reaches the ground, destroys that ball and marks that play has
 * begun.
 */
using UnityEngine;

public class GroundCollider : MonoBehaviour {
    public GameController gc;
    void Start()
    {
        // The controller is found on the main camera, so it must be attached to that object.
        gc = Camera.main.GetComponent<GameController>();
    }

    
    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D collision) {

        if (collision.gameObject.tag == "Ball") {

            gc.isOverTag = true;
            gc.addScore(-5);

            Destroy(collision.gameObject);
        }
        
    }
}
