// The start: the host's part of Unity. It builds the scenes, runs a frame for each line of input and prints the scene.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Build index of the last loaded scene; Play prints it first on every line, as in "0
    /// UI=0.0,0.0" for the menu.
    /// </summary>
    static int scene;
    static GameObject ui;
    /// <summary>
    /// Set by Application.quitting; Main checks it before reading each line, so the loop ends after
    /// the line that quit.
    /// </summary>
    public static bool quit;

    static Program()
    {
        // Subscribed before the first LoadScene so that scene 0 is built at once; each later load
        // clears the objects and runs Build again.
        SceneManager.sceneLoaded += Build;
        Application.quitting += () => quit = true;
        SceneManager.LoadScene(0);
    }

    public static void Main()
    {
        for (string line; !quit && (line = Console.ReadLine()) != null;) Console.WriteLine(Play(line));
    }

    // One frame of 0.1 s: axes (Horizontal=1), keys held (Space, Escape), else buttons of the UI object.
    public static string Play(string line)
    {
        // Keys and axes last for one line only. Engine.Frame then copies the held keys to the last
        // set, so a key named on two lines in a row counts as pressed down on the first line only.
        Input.held.Clear();
        Input.axes.Clear();
        // A word with exactly one '=' is an axis, and float.Parse throws on a bad number. Other
        // words are tried as key names, which are case-sensitive and accept numbers, so "0" holds
        // Space. Failing that, they are tried as public instance methods declared on each UI
        // script, called with no arguments; an unknown word does nothing.
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            if (word.Split('=') is [var axis, var value]) Input.axes[axis] = float.Parse(value);
            else if (Enum.TryParse(word, out KeyCode key)) Input.held.Add(key);
            else foreach (var script in ui.components)
                script.GetType().GetMethod(word, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)?.Invoke(script, null);
        Engine.Frame(0.1f);
        // Objects print in creation order: one with a Text as its text, any other as x,y to one
        // decimal.
        return scene + string.Concat(Engine.objects.Where(g => g.activeInHierarchy).Select(g =>
            $" {g.name}={g.GetComponent<Text>()?.text ?? $"{g.transform.position.x:0.0},{g.transform.position.y:0.0}"}"));
    }

    // Scenes 0 (menu) and 2 (end) hold the menu; 1 is the level.
    static void Build(int index)
    {
        scene = index;
        // A new UI object is made for every scene, and it replaces the one that Play sends words
        // to.
        ui = new GameObject("UI");
        ui.AddComponent<UIMenu>();
        if (index != 1) return;
        var player = Add("Player", 0, 0, true, "Player");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        player.AddComponent<Collider2D>();
        player.AddComponent<PlayerMovement>().moveSpeed = 5;
        var fire = player.AddComponent<PlayerFire>();
        (fire.positionPlayer, fire.firePlayer, fire.damePlayer) = (player.transform, Add("Flame", 1, 0, false), 50);
        fire.firePlayer.AddComponent<Collider2D>().isTrigger = true;
        var life = player.AddComponent<PlayerLife>();
        (life.UIDie, life.listHeath) = (Add("Die", 0, 0, false), new[] { Add("Heart1", -8, 4), Add("Heart2", -7, 4), Add("Heart3", -6, 4) });
        var enemy = Add("Enemy", 6, 0, true, "Enemy").AddComponent<Enemy>();
        enemy.gameObject.AddComponent<Collider2D>();
        (enemy.enemyHeath, enemy.enemyDamage, enemy.enemySpeed, enemy.enemyRotation, enemy.positionPlayer) = (100, 25, 1, 90, player.transform);
        var trap = Add("Trap", 0, -3);
        trap.AddComponent<Collider2D>();
        trap.AddComponent<EnemTrap>().dameEnemyTrap = 20;

        // This one Text is handed to all four clock scripts below, and the three after the timer
        // are each also given a time in mm:ss.
        var clock = Add("Clock", 0, 4);
        var text = clock.AddComponent<Text>();
        var count = clock.AddComponent<TimeCount>();
        (count.timerText, count.player) = (text, player);
        var drop = clock.AddComponent<EnemyDrop>();
        (drop.textTime, drop.down, drop.timeAppear, drop.timeDisappear) = (text, Add("Drop", 3, 3, false), "00:02", "00:04");
        drop.down.AddComponent<Animator>();
        var disable = clock.AddComponent<DisableObjectByClock>();
        (disable.clock, disable.objectDisable, disable.timeDisable) = (text, trap, "00:06");
        var spawn = clock.AddComponent<EnemySpawn>();
        (spawn.textChon, spawn.timeEnd) = (text, "00:09");
        var camera = Add("Camera", 0, 0).AddComponent<MoveCamra>();
        (camera.positionCamera, camera.speedMoveCam) = (camera.transform, 1);
        var pause = ui.AddComponent<UIPause>();
        (pause.uiPause, pause.audio) = (Add("Pause", 0, 0, false), Add("Music", 0, 0));
        pause.audio.AddComponent<AudioSource>();
    }

    /// <summary>
    /// The GameObject constructor registers the object with Engine, so the order of Add calls is
    /// the order in which objects print and their scripts run.
    /// </summary>
    static GameObject Add(string name, float x, float y, bool active = true, string tag = null)
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.position = new Vector3(x, y, 0);
        g.SetActive(active);
        return g;
    }
}
