/*
 * Drives the program only through Program.Play and the fields of the objects it builds, with each
 * frame taking 0.1 s of game time. The constructor's call loads the level and also plays its first
 * frame, so n frames in a test end at (n + 1) × 0.1 s. Get finds only active objects, so it throws
 * on a hidden or removed one.
 */
using UnityEngine;
using Xunit;

// Each test starts the level from the menu and plays it through the start, as a player does.
public class Tests
{
    public Tests() => Program.Play("LoadDauGame");

    static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    /// <summary>
    /// Returns only the last frame's line, or an empty string for zero frames. The same line is
    /// given every frame, so its keys count as held and as pressed down only once.
    /// </summary>
    static string Play(int frames, string line = "")
    {
        var shown = "";
        while (frames-- > 0) shown = Program.Play(line);
        return shown;
    }

    [Fact]
    public void MenuStartsLeavesAndQuits()
    {
        // Set to 0 first, so that the next assert shows starting the level sets it back to 1.
        Time.timeScale = 0;
        Assert.StartsWith("1 ", Play(1, "LoadDauGame"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("0 UI=0.0,0.0", Play(1, "loadMenu"));
        Play(1, "QuitGame");
        Assert.True(Program.quit);
    }

    [Fact]
    public void AxesMoveThePlayerAndSetMove()
    {
        var player = GameObject.Find("Player").transform;
        var animator = player.GetComponent<Animator>().parameters;
        Play(1, "Horizontal=-1 Vertical=1");
        // After one frame this is 5 × 0.1 s × 1/√2 ≈ 0.3536, as for a move of length 1 along the
        // diagonal.
        Assert.Equal(0.3536, player.position.y, 3);
        Assert.Equal(1, animator["Move"]);
        Play(1, "Vertical=-1");
        Assert.Equal(2, animator["Move"]);
        Play(1);
        Assert.Equal(0, animator["Move"]);
    }

    [Fact]
    public void FlameHurtsTheEnemyUntilItDies()
    {
        var animator = Get<Animator>("Player").parameters;
        var enemy = Get<Enemy>("Enemy");
        Play(9);
        // Space held for two frames is one press, so one flame hit of 50 takes the enemy from 100
        // to 50.
        Play(2, "Space");
        Assert.Equal(50, enemy.enemyHeath);
        Assert.Equal(true, animator["Fire"]);
        Play(1);
        Assert.Null(GameObject.Find("Flame(Clone)"));
        Assert.Equal(false, animator["Fire"]);
        Play(2, "Space");
        Assert.Null(GameObject.Find("Enemy"));
        Play(3, "Horizontal=-1");
        Play(6, "Vertical=-1 Space"); // over the trap, a non-enemy, which it leaves alone
    }

    [Fact]
    public void EnemyClosesTurnsAndHitsOnce()
    {
        var enemy = GameObject.Find("Enemy").transform;
        // 26 frames in all, or 2.6 s; one hit of 25 leaves the player 75 of 100.
        Play(25);
        Assert.True(enemy.position.x < 1 && enemy.eulerAngles.z > 0);
        Assert.Equal(75, Get<PlayerLife>("Player").playerHeath);
    }

    [Fact]
    public void TrapHurtsThePlayer()
    {
        Play(5, "Vertical=-1");
        Assert.Equal(80, Get<PlayerLife>("Player").playerHeath);
    }

    [Fact]
    public void EachHitTakesAHeartAndDeathShowsThePanel()
    {
        var life = Get<PlayerLife>("Player");
        for (int heart = 3; heart > 0; heart--)
        {
            life.TakeDame(25);
            Assert.Null(GameObject.Find("Heart" + heart));
            Assert.Null(GameObject.Find("Die"));
        }
        life.TakeDame(25);
        Assert.NotNull(GameObject.Find("Die"));
    }

    [Fact]
    public void ClockShowsMinutesAndSeconds()
    {
        // 15 frames give 1.5 s, shown as 00:01; after the 100 damage the clock still reads 00:01
        // at 2.5 s.
        Assert.Contains(" Clock=00:01 ", Play(14));
        Get<PlayerLife>("Player").TakeDame(100);
        Assert.Contains(" Clock=00:01 ", Play(10, "Horizontal=-1")); // out of the enemy's reach
    }

    [Fact]
    public void ClockTimesShowHideAndEnd()
    {
        // 25, 45, 65 and 95 frames in all give 2.5, 4.5, 6.5 and 9.5 s, each just past the times
        // 00:02, 00:04, 00:06 and 00:09 set on the clock.
        Play(24);
        Assert.NotNull(GameObject.Find("Drop"));
        Play(20);
        Assert.Equal(true, Get<Animator>("Drop").parameters["off"]);
        Play(20);
        Assert.Null(GameObject.Find("Trap"));
        Assert.StartsWith("2 ", Play(30));
    }

    [Fact]
    public void CameraMovesRight()
    {
        // 10 frames × 0.1 s × speed 1 = 1.0.
        Assert.Contains(" Camera=1.0,0.0 ", Play(9));
    }

    [Fact]
    public void EscapePausesAndPausegameResumes()
    {
        var music = Get<AudioSource>("Music");
        var shown = Play(9, "Escape");
        Assert.True(music.paused && Time.timeScale == 0 && shown.Contains("Pause="));
        // With timeScale at 0 the frame time is 0, so ten more frames print the same line.
        Assert.Equal(shown, Play(10));
        Play(1, "Pausegame");
        Assert.False(music.paused || Time.timeScale == 0 || GameObject.Find("Pause") != null);
    }
}
