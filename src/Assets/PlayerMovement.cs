/*
 * Each physics step pushes the body forward and, while A or D is held, sideways as a direct
 * velocity change, both scaled by the step time.
 */
using UnityEngine;



 public class PlayerMovement : MonoBehaviour
    {
        public Rigidbody rb;

        public float forwardForce = 670;
        public float sidewaysForce = 200;
        void FixedUpdate()
        
        {
            // This uses the default force mode, so heavier bodies speed up less.
            rb.AddForce(0, 0, forwardForce * Time.deltaTime); //force FORWARD
            if (Input.GetKey("a"))
            {
                rb.AddForce(-sidewaysForce * Time.deltaTime, 0, 0, ForceMode.VelocityChange); //force to LEFT
            }
            if (Input.GetKey("d"))
            {
                rb.AddForce(sidewaysForce * Time.deltaTime, 0, 0, ForceMode.VelocityChange); //force to RIGHT
            }
        }
    }
