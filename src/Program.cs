/*
 * Plays the game headlessly from standard input: scene 0 builds the menu, scene 1 builds the run,
 * and after each input line the scene objects and the last GUI pass are printed. Run creates the
 * level boxes and hands the player's collision handler every object it reaches: movement,
 * rigidbody, camera and score.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The start: builds the scenes and plays them from standard input.
public static class Program
{
    public static void Main()
    {
        // Made before the first LoadScene, whose clear drops it from the printed scene, though
        // each run still gets a reference to it.
        var deathParticles = new GameObject("DeathParticles");
        SceneManager.scenes = new Action[] { () => new GameObject("Menu").AddComponent<MainMenu>().skin = new GUISkin(), () => Run(deathParticles) };
        SceneManager.LoadScene(0);
        // Seeded with "1" so one frame plays before the first input line, letting the menu draw;
        // the loop ends at end of input or once Application.Quit has run.
        for (var line = "1"; line != null && !Application.quit; line = Console.ReadLine())
        {
            var words = line.Split(' ', 2);
            var click = words[0] == "click" ? words[1] : null;
            // Click lines hold no key; "5 d" holds d for five frames and "100" holds none.
            Input.held = click == null ? words.ElementAtOrDefault(1) : null;
            for (int frame = click == null ? int.Parse(words[0]) : 1; frame > 0; frame--) Engine.Frame(click);
            GameObject.scene.ForEach(o => Console.WriteLine($"{o.name} {o.transform.position}{string.Concat(o.components.OfType<Text>().Select(t => " " + t.text))}"));
            GUI.drawn.ForEach(Console.WriteLine);
        }
    }

    static void Run(GameObject deathParticles)
    {
        // The ground's top is at y 0.5, exactly under the player's bottom; overlap tests are
        // strict, so the two touch without colliding.
        Box("Ground", new(0, 0, 500), new(15, 1, 1000), false);
        Box("Obstacle", new(0, 1, 50), new(2, 1, 1), false).tag = "Obstacle";
        Box("Obstacle", new(5, 1, 80), new(2, 1, 1), true).tag = "Obstacle";
        var player = Box("Player", new(0, 1, 0), new(1, 1, 1), false);
        var collision = player.AddComponent<playercollision>();
        collision.deathParticles = deathParticles;
        collision.playerObj = player.transform;
        collision.movement = player.AddComponent<PlayerMovement>();
        collision.movement.rb = player.AddComponent<Rigidbody>();
        collision.ctrl = new GameObject("Main Camera").AddComponent<CamContrl>();
        collision.ctrl.player = player.transform;
        collision.ctrl.offset = new(0, 1, -5);
        collision.score1 = new GameObject("Score").AddComponent<Score>();
        collision.score1.player = player.transform;
        collision.score1.scoreText = collision.score1.gameObject.AddComponent<Text>();
    }

    static GameObject Box(string name, Vector3 position, Vector3 size, bool isTrigger)
    {
        var gameObject = new GameObject(name) { transform = { position = position, localScale = size } };
        gameObject.AddComponent<Collider>().isTrigger = isTrigger;
        return gameObject;
    }
}
