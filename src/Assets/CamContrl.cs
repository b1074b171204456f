using UnityEngine;

public class CamContrl : MonoBehaviour {
    public Transform player;

    public Vector3 offset;

    // Update is called once per frame
    void Update () {
        // The offset is added in world space, so the camera never rotates with the player.
        transform.position = player.position + offset;
	}
}
