// Does the host's part for control.cs: builds the scene and plays frames of 0.02 s.
// Each line of input is "<frames> [key ...]": those keys are held for that many frames, then the screen is printed.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

var game = Scene.Build();
// One frame first, so every behaviour's Start has run before the first screen is printed.
Scene.Play(1);
Console.WriteLine(Scene.Screen(game));
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Math.Max keeps an empty line at zero keys instead of a negative array length.
    var keys = new KeyCode[Math.Max(words.Length - 1, 0)];
    int frames = 0;
    // An empty line or a non-number count fails here; a count alone plays that many frames with no
    // keys held.
    bool read = words.Length > 0 && int.TryParse(words[0], out frames);
    for (int i = 0; i < keys.Length; i++)
        read &= Enum.TryParse(words[i + 1], out keys[i]);
    if (!read)
    {
        Console.Error.WriteLine("can't read: " + line);
        continue;
    }
    Scene.Play(frames, keys);
    Console.WriteLine(Scene.Screen(game));
}

public static class Scene
{
    /// <summary>
    /// 50 frames make one second of game time.
    /// </summary>
    public const float frame = 0.02f;

    // The player at the origin facing +z, and Cube1 .. Cube9 in a 3 x 3 grid 10 units ahead.
    public static control Build()
    {
        // Each Build clears the world, so cubes from an earlier build are never hit or updated.
        Engine.NewScene();
        var game = new GameObject("Player").AddComponent<control>();
        game.AimTarget = game.gameObject;
        game.selected = new Material { color = Color.red };
        game.nolected = new Material { color = Color.white };
        var cubes = new GameObject[9];
        for (int i = 0; i < 9; i++)
        {
            cubes[i] = new GameObject("Cube" + (i + 1));
            // i = 0 gives (-2, 2, 10) and i = 8 gives (2, -2, 10), so Cube1 is top left and Cube9
            // bottom right; 2-unit spacing leaves 1-unit gaps between the unit boxes.
            cubes[i].transform.position = new Vector3(i % 3 * 2 - 2, 2 - i / 3 * 2, 10);
            cubes[i].AddComponent<Renderer>();
            cubes[i].AddComponent<BoxCollider>();
        }
        (game.cube1, game.cube2, game.cube3, game.cube4, game.cube5, game.cube6, game.cube7, game.cube8, game.cube9) =
            (cubes[0], cubes[1], cubes[2], cubes[3], cubes[4], cubes[5], cubes[6], cubes[7], cubes[8]);
        game.TimeText = new GameObject("TimeText").AddComponent<Text>();
        game.ScoreText = new GameObject("ScoreText").AddComponent<Text>();
        game.LogoText = new GameObject("LogoText").AddComponent<Text>();
        return game;
    }

    // Holds the keys for that many frames.
    public static void Play(int frames, params KeyCode[] keys)
    {
        for (int i = 0; i < frames; i++)
            Engine.PlayFrame(frame, keys);
    }

    /// <summary>
    /// A cube counts as red only when its material is the very object in game.selected.
    /// </summary>
    public static GameObject[] RedCubes(control game) =>
        new[] { game.cube1, game.cube2, game.cube3, game.cube4, game.cube5, game.cube6, game.cube7, game.cube8, game.cube9 }
            .Where(cube => cube.GetComponent<Renderer>().material == game.selected).ToArray();

    public static string Screen(control game) =>
        $"\"{game.LogoText.text}\" time {game.TimeText.text} score {game.ScoreText.text} red {string.Join(",", RedCubes(game).Select(cube => cube.name))} aim {game.transform.localEulerAngles}";
}
