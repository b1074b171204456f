/*
 * Ends a run when the player hits an obstacle or falls off, spawning particles, freezing the score
 * and showing a Game Over panel with Main Menu and Quit buttons. Hitting an obstacle disables
 * movement and camera follow and sets showWinScreen; a trigger obstacle only runs Die; falling
 * below y -8 runs Die and disables the camera. While movement stays enabled, Update copies the
 * player's z into mainscore, so the shown score freezes once movement is turned off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class playercollision : MonoBehaviour {
    public GameObject deathParticles;
    public float mainscore;
    public Transform playerObj;
    public PlayerMovement movement;
    public CamContrl ctrl;
    public Score score1;
    public bool showWinScreen;

    Rect winScreen = new Rect(Screen.width / 2 - (Screen.width * 0.5f) / 2,
                                      Screen.height / 2 - (Screen.height * 0.5f) / 2,
                                      Screen.width * 0.50f,
                                      Screen.height * 0.50f);

    void OnCollisionEnter(Collision other) //handle collision
    {

        if (other.collider.tag == "Obstacle")
        {
            movement.enabled = false;
            ctrl.enabled = false;

            CompleteLevel();
            Die();
        }
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.transform.tag == "Obstacle") //handle collision
        {
            Die();
        }
    }
   
    void Die()
    {
        Instantiate(deathParticles, transform.position, Quaternion.identity); //show particle on collision
        score1.enabled = false;  //score stops
    }
    void CompleteLevel()
    {
        showWinScreen = true;
    }
    void Update()
    {
        // Checking ctrl.enabled makes this block run once, since the block itself disables the
        // camera.
        if (transform.position.y < -8f && ctrl.enabled) //condition when the player object comes to the bottom
        {
            Die();
            ctrl.enabled = false;
            score1.enabled = false;
        }

        if (movement.enabled)
        {
            mainscore = playerObj.position.z;
        }
    }

  
    void OnGUI()
    {
        // This panel is drawn every frame while the player is below -8, whatever ctrl's state, and
        // it is the only panel that shows mainscore.
        if (transform.position.y < -8f)
        {
            GUI.Box(winScreen, "Game Over");
            // The 150 by 40 button sits 20 pixels in from the panel's right edge and 20 pixels
            // above its bottom.
            if (GUI.Button(new Rect(winScreen.x + winScreen.width - 170, winScreen.y + winScreen.height - 60, 150, 40), "Main Menu"))
            {
                SceneManager.LoadScene(0);
            }
            if (GUI.Button(new Rect(winScreen.x + 20, winScreen.y + winScreen.height - 60, 150, 40), "Quit"))
            {
                Application.Quit();
            }
            GUI.Label(new Rect(winScreen.x + 120, winScreen.y + 40, 300, 500), "\t Score =" + mainscore.ToString());
        }

        if (showWinScreen)
        {
            // This local rect hides the field and is rebuilt from the current screen size on each
            // GUI pass.
            Rect winScreen = new Rect(Screen.width / 2 - (Screen.width * 0.5f) / 2,
                              Screen.height / 2 - (Screen.height * 0.5f) / 2,
                              Screen.width * 0.50f,
                              Screen.height * 0.50f);
            GUI.Box(winScreen, "Game Over");
          
            if (GUI.Button(new Rect(winScreen.x + winScreen.width - 170, winScreen.y + winScreen.height - 60, 150, 40), "Main Menu"))
            {
                SceneManager.LoadScene(0);
            }
            if (GUI.Button(new Rect(winScreen.x + 20, winScreen.y + winScreen.height - 60, 150, 40), "Quit"))
            {
                Application.Quit();
            }
            
            

        }

    }
}
