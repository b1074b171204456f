/*
 * Draws the main menu on each GUI pass: a title, plus New Game, Controls and Exit buttons. New
 * Game loads the scene at build index 1, Controls reveals a help box and Exit quits.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

    public GUISkin skin;
    bool showControls;
    /// <summary>
    /// These rects are computed once, when the component is created, from the screen size at that
    /// moment; at a width of 1920, x is 960 - 288 = 672 and the width is 480.
    /// </summary>
    Rect newGameButton = new Rect(Screen.width / 2 - (Screen.width * 0.3f) / 2,
                               Screen.height / 2 - (Screen.height * 0.5f) / 2,
                               Screen.width * 0.25f,
                               Screen.height * 0.15f);
    Rect controlsButton = new Rect(Screen.width / 2 - (Screen.width * 0.3f) / 2, Screen.height / 2 - (Screen.height * 0.18f) / 2,
                               Screen.width * 0.25f,
                               Screen.height * 0.15f);
    Rect exitButton = new Rect(Screen.width / 2 - (Screen.width * 0.3f) / 2, Screen.height / 1.63f - (Screen.height * 0.08f) / 2,
                              Screen.width * 0.25f,
                               Screen.height * 0.15f);
    void OnGUI()
    {
        GUI.skin = skin;

        GUI.Label(new Rect(460, 10, 1500, 1000), "BOX  RUNNER");   //label text
        //New game Button
        if (GUI.Button(newGameButton, "New Game"))
        {
            Application.LoadLevel(1);
        }
        //Controls Specifying Button
        if (GUI.Button(controlsButton, "Controls"))
        {
            // The flag is set here and never cleared, so the help box stays visible for the rest
            // of the menu.
            showControls = true;
        }
        if (showControls)
        {
            GUI.Box(new Rect(10, 50, 1000, 1000), "Below are the Controls..\n The player will automatically move you are supposed to move and escape from obstacles.Press 'A'to move left and Press 'D'to move right.");
    }
        //Exit Button
        if (GUI.Button(exitButton, "Exit"))
        {
            Application.Quit();
        }


    }
}
