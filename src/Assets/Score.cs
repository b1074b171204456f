/*
 * Each frame shows the player's z position as score text and stores it as an int; a z of 12.6
 * shows 13 but stores 12.
 */
using UnityEngine;
using UnityEngine.UI;


public class Score : MonoBehaviour
{
    public Transform player;
    public Text scoreText;
    public int score = 0;


    // Update is called once per frame
    void Update () {
        scoreText.text = player.position.z.ToString("Score: 0");
      
        score = (int)player.position.z;
      
    }
}
