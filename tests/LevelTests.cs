/*
 * Each test starts from the prefs and statics that GameTest resets, reaches the Level scene
 * through the menu with Play, then drives it with host commands (touch, move, click, wait) and
 * inspects scene objects by name. A timed event is pinned by waiting just short of its expected
 * time and then just past it: for example, 3.9 s then 0.2 s more brackets a 4 second delay.
 * Animator state and parameters are read through Anim and Punching.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

/// <summary>Level start, completion, level buttons, enemies, player health, gizmos.</summary>
public class LevelTests : GameTest
{
    static Animator Anim(string name) => Obj(name).GetComponent<Animator>();
    /// <summary>
    /// This is false when the animator has no "punch" parameter yet, so it can be asked before the
    /// enemy has ever punched.
    /// </summary>
    static bool Punching(string enemy) => Anim(enemy).parameters.TryGetValue("punch", out var punch) && (bool)punch;

    [Fact]
    public void Level_start_runs_time_and_activates_only_the_chosen_character_and_level()
    {
        Play(2, character: 1);
        // On("Character", 3) reads Character0 to Character2, so only index 1 is on, matching
        // character: 1.
        Assert.Equal(new[] { false, true, false }, On("Character", 3));
        Assert.Equal(new[] { false, true, false }, On("Buttons", 3));
        // Level and Objective each have four entries, and index 2 is the level passed to Play.
        Assert.Equal(new[] { false, false, true, false }, On("Level", 4));
        Assert.Equal(new[] { false, false, true, false }, On("Objective", 4));
        Assert.Equal(Obj("SpawnPoint").transform.position, Obj("Character1").transform.position);
        Assert.Same(Obj("Character1"), Playermanagers.instance.Player);
        // Zeroing the time scale before loading scene 3 checks that loading a scene restores it to
        // 1 by itself.
        Time.timeScale = 0;
        Run("load 3");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Clearing_the_highest_unlocked_level_0_pays_150_once_and_unlocks_level_1()
    {
        Play(0);
        Assert.Equal("2", Text("EnemiesLeft"));
        // Level 0 has two enemies, and a tornado on each clears the counter within 8.1 s.
        Run("touch Tornado Enemy0A", "touch Tornado Enemy0B", "wait 8.1");
        Assert.Equal("0", Text("EnemiesLeft"));
        Assert.True(On("LevelComplete"));
        // The reward and the unlock are written at completion, before the totals are shown.
        Assert.Equal((150, 1), (Pref("Score"), Pref("unlockNum")));
        Run("wait 2.6");
        Assert.Equal("150", Text("TotalScore"));
        Assert.Equal("150", Text("Coins"));
        // At 10.7 s after the tornadoes the panel is still hidden, and at 12.2 s it is shown.
        Assert.False(On("SuccessPanel"));
        Run("wait 1.5");
        Assert.True(On("SuccessPanel"));
        // The prefs are unchanged after the panel opens, so the reward is paid only once.
        Assert.Equal((150, 1), (Pref("Score"), Pref("unlockNum")));
    }

    [Fact]
    public void Replaying_level_3_pays_350_and_unlocks_nothing()
    {
        // With unlockNum 4, level 3 is below the highest unlocked level, so clearing it is a
        // replay and unlockNum stays 4.
        PlayerPrefs.SetInt("unlockNum", 4);
        Play(3);
        Run("touch Tornado Enemy3A", "touch Tornado Enemy3B", "wait 8.1");
        Assert.Equal((350, 4), (Pref("Score"), Pref("unlockNum")));
    }

    [Fact]
    public void Pause_freezes_enemies_and_timers_and_resume_undoes_it()
    {
        Play(0);
        // Clears captured output, so the next Said holds only what the pause printed.
        Said();
        Run("click PauseButton");
        Assert.Equal(0, Time.timeScale);
        Assert.True(On("PausePanel"));
        Assert.Contains("ad shown", Said());
        var before = Obj("Enemy0A").transform.position;
        // With the time scale at 0, the hit neither moves the enemy nor starts an animation state.
        Run("touch sword Enemy0A", "wait 1");
        Assert.Equal(before, Obj("Enemy0A").transform.position);
        Assert.Equal("", Anim("Enemy0A").state);
        Run("click ResumeButton");
        Assert.Equal(1, Time.timeScale);
        Assert.False(On("PausePanel"));
        Run("wait 1");
        Assert.NotEqual(before, Obj("Enemy0A").transform.position);
        // The hit taken during the pause plays once time runs again.
        Assert.Equal("Hit", Anim("Enemy0A").state);
    }

    [Fact]
    public void Menu_and_restart_load_the_menu_and_the_objective_panel_closes()
    {
        // Play reloads the menu on each pass, so both buttons are checked from the same starting
        // point.
        foreach (var button in new[] { "GoToMenu", "RestartButton" })
        {
            Play(0);
            Run("click CrossButtonOfObjectivePanel");
            Assert.False(On("ObjectivePanel"));
            Run("click PauseButton", "click " + button, "wait 0.02");
            Assert.Equal("u5bike_MainMenu", Engine.SceneName);
            Assert.Equal(1, Time.timeScale);
            Assert.True(On("StartPanel"));
        }
    }

    [Fact]
    public void Enemy_patrols_then_chases_punches_at_most_every_4_seconds_and_stops_when_left()
    {
        Play(0);
        var enemy = Obj("Enemy0A").transform;
        var agent = enemy.GetComponent<NavMeshAgent>();
        var xs = new List<float>();
        // 300 frames of 0.02 s give 6 seconds of patrol between x of about -21.5 and -18.5.
        for (int i = 0; i < 300; i++)
        {
            Run("wait 0.02");
            xs.Add(enemy.position.x);
        }
        Assert.Equal(2, agent.speed);
        Assert.InRange(xs.Min(), -21.6f, -21.4f);
        Assert.InRange(xs.Max(), -18.6f, -18.4f);
        // At speed 2, one 0.02 s frame moves at most 2 × 0.02 = 0.04, plus a small tolerance.
        Assert.All(xs.Zip(xs.Skip(1)), step => Assert.InRange(Math.Abs(step.Second - step.First), 0, 0.0401f));

        // Bringing the player within reach switches the agent to chase speed 5.
        Run("move Player -20 0 13", "wait 0.1");
        Assert.Equal(5, agent.speed);
        Until(() => Fill("HealthBar") < 1, 2);
        Assert.True(Punching("Enemy0A"));
        // One punch costs 0.1 of the bar. At 3.9 s it is still 0.9, and by 4.1 s it is 0.8, so
        // punches are at least 4 s apart.
        Run("wait 3.9");
        // This is a quaternion component; when the rotation is about y alone, |y| > 0.9 needs a
        // turn of over about 128 degrees.
        Assert.True(Math.Abs(enemy.rotation.y) > 0.9f);
        Assert.Equal(0.9f, Fill("HealthBar"), 3);
        Run("wait 0.2");
        Assert.Equal(0.8f, Fill("HealthBar"), 3);

        Run("move Player -20 0 0", "wait 0.1");
        Assert.False(Punching("Enemy0A"));
    }

    [Fact]
    public void Enemy_at_health_2_or_less_does_not_punch()
    {
        Play(0);
        // Ten sword hits kill, so eight leave health 2, the threshold named in the test.
        for (int i = 0; i < 8; i++) Run("touch sword Enemy0A");
        Run("move Player -20 0 13", "wait 3");
        Assert.False(Punching("Enemy0A"));
        Assert.Equal(1, Fill("HealthBar"));
    }

    [Fact]
    public void Sword_hits_cost_one_each_show_the_hit_later_and_the_tenth_kills()
    {
        Play(0);
        var enemy = Obj("Enemy0A");
        // One hit takes the bar from 1 to 0.9 at once, while the Hit state appears only between
        // 0.5 and 0.7 s later.
        Run("touch sword Enemy0A", "wait 0.5");
        Assert.Equal(0.9f, Fill("Enemy0AHealth"), 3);
        Assert.Equal("", Anim("Enemy0A").state);
        Run("wait 0.2");
        Assert.Equal("Hit", Anim("Enemy0A").state);
        Assert.True(enemy.GetComponent<AudioSource>().isPlaying);
        // Nine more hits make ten, and the collider is gone by the next frame.
        for (int i = 0; i < 9; i++) Run("touch sword Enemy0A");
        Run("wait 0.02");
        Assert.Null(enemy.GetComponent<CapsuleCollider>());
        Run("wait 2");
        Assert.Equal("Die", Anim("Enemy0A").state);
        Assert.True((bool)Anim("Enemy0A").parameters["dead"]);
        // After 7.92 s in all the object still exists, and by 8.12 s it has been destroyed.
        Run("wait 5.9");
        Assert.Contains(enemy, Engine.Objects);
        Run("wait 0.2");
        Assert.DoesNotContain(enemy, Engine.Objects);
    }

    [Fact]
    public void Tornado_carries_the_enemy_off_and_a_car_kill_keeps_its_collider()
    {
        Play(0);
        Run("touch Tornado Enemy0A", "touch CarKiller Enemy0B", "wait 0.1");
        // "Rotate " keeps its trailing space, because Obj matches names exactly.
        Assert.Same(Obj("Rotate ").transform, Obj("Enemy0A").transform.parent);
        Assert.Equal((0f, 0f), (Fill("Enemy0AHealth"), Fill("Enemy0BHealth")));
        // A tornado kill removes the collider, while a car kill keeps it and makes the body
        // kinematic.
        Assert.Null(Obj("Enemy0A").GetComponent<CapsuleCollider>());
        Assert.NotNull(Obj("Enemy0B").GetComponent<CapsuleCollider>());
        Assert.True(Obj("Enemy0B").GetComponent<Rigidbody>().isKinematic);
        Run("wait 2");
        Assert.Equal(("Die", "Die"), (Anim("Enemy0A").state, Anim("Enemy0B").state));
    }

    [Fact]
    public void Ten_hits_show_the_over_panel_then_game_over_4_seconds_later()
    {
        Play(0);
        Run("move Player -20 0 13");
        // Blood shows after each hit and hides between 3.0 and 3.2 s later.
        Until(() => Fill("HealthBar") < 1, 2);
        Assert.True(On("Blood"));
        Run("wait 2.9");
        Assert.True(On("Blood"));
        Run("wait 0.2");
        Assert.False(On("Blood"));
        // Ten punches at least 4 s apart take over 36 s, hence the 40 s limit.
        Until(() => On("OverPanel"), 40);
        Assert.Equal(0, Fill("HealthBar"));
        Run("wait 3.9");
        Assert.False(On("GameOverPanel"));
        Run("wait 0.2");
        Assert.True(On("GameOverPanel"));
    }

    [Fact]
    public void Medikit_heals_once_the_door_animates_only_inside_and_Gamover_shows_both_panels()
    {
        Play(0);
        Run("move Player -20 0 13");
        Until(() => Fill("HealthBar") < 1, 2);
        // Stepping out of reach first stops further punches from lowering health after the
        // medikit.
        Run("move Player 2 0 0", "touch Player Medikit", "wait 0.02");
        Assert.Equal(1, Fill("HealthBar"));
        Assert.Null(GameObject.Find("Medikit"));
        Run("touch Player Door");
        Assert.True(Anim("Door").enabled);
        Assert.Equal("Door Open", Anim("Door").state);
        Run("leave Player Door");
        Assert.False(Anim("Door").enabled);
        // "Gamover" is the button's name as it stands in the scene.
        Run("click Gamover");
        Assert.True(On("OverPanel"));
        Run("wait 4.1");
        Assert.True(On("GameOverPanel"));
    }

    [Fact]
    public void Selecting_draws_red_look_radius_for_an_enemy_and_green_for_hit_points()
    {
        Play(0);
        Said();
        Run("select Enemy0A");
        var at = Obj("Enemy0A").transform.position;
        var said = Said();
        // Selecting the enemy draws a red sphere of radius 10 and a green one of radius 2, both
        // centred on its position.
        Assert.Contains($"wire sphere RGBA(1.000, 0.000, 0.000, 1.000) at {at} radius 10", said);
        Assert.Contains($"wire sphere RGBA(0.000, 1.000, 0.000, 1.000) at {at} radius 2", said);
    }
}
