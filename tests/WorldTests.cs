/*
 * These tests play level 0 with character 0 and check pickups, the bike, nineteen cars and the
 * Escape key. Player is the object held by Character0's myScript, which is what gets hidden and
 * shown as vehicles are entered and left. On entry each vehicle's camera and canvas turn on and
 * its rigidbody stops being kinematic; on exit the player's camera and canvas return and the
 * vehicle is frozen again.
 */
using UnityEngine;
using Xunit;

/// <summary>Coins, the bike, cars 1 to 19, Escape to the main menu.</summary>
public class WorldTests : GameTest
{
    static GameObject Player => Obj("Character0").GetComponent<myScript>().Player;

    [Fact]
    public void A_coin_scores_ten_once_with_its_sound_until_left()
    {
        // Starting at 40, the first coin makes 50 and the second 60.
        PlayerPrefs.SetInt("Score", 40);
        Play(0);
        Run("touch Player Coin1");
        Assert.Equal(50, Pref("Score"));
        Assert.True(Obj("CoinSound").GetComponent<AudioSource>().isPlaying);
        Run("leave Player Coin1");
        Assert.False(Obj("CoinSound").GetComponent<AudioSource>().isPlaying);
        // The second touch of Coin1 adds nothing, since that coin has already been removed.
        Run("wait 0.02", "touch Player Coin1", "touch Player Coin2", "wait 0.02");
        Assert.Null(GameObject.Find("Coin1"));
        Assert.Equal(60, Pref("Score"));
        Assert.Equal("60", Text("Coins"));
    }

    [Fact]
    public void The_bike_is_got_on_and_off()
    {
        Play(0);
        Run("touch Player Bike");
        Assert.True(On("BikeInButton") && On("Hand"));
        Run("click BikeIn");
        Assert.True(On("BikeCamera") && On("BikeCanvas") && On("BikeOutButton"));
        Assert.False(On("PlayerCamera") || On("PlayerCanvas") || Player.activeSelf);
        Assert.False(Obj("Bike").GetComponent<Rigidbody>().isKinematic);
        Assert.True(Obj("humantorch_2099").GetComponent<SkinnedMeshRenderer>().enabled);
        Run("click BikeOut");
        Assert.True(On("PlayerCamera") && On("PlayerCanvas") && Player.activeSelf);
        Assert.False(On("BikeCamera") || On("BikeCanvas") || On("BikeOutButton"));
        // Leaving the bike puts the player at BikeRespawn.
        Assert.Equal(Obj("BikeRespawn").transform.position, Player.transform.position);
        Assert.True(Obj("Bike").GetComponent<Rigidbody>().isKinematic);
        Assert.False(Obj("humantorch_2099").GetComponent<SkinnedMeshRenderer>().enabled);
    }

    [Fact]
    public void Each_car_zone_shows_its_own_button_and_each_car_is_got_into_and_out_of()
    {
        Play(0);
        var map = Obj("MiniMap").GetComponent<bl_MiniMap>();
        var seat = Obj("SeatSound").GetComponent<AudioSource>();
        for (int n = 1; n <= 19; n++)
        {
            // Car 1's zone is "CarCollider", and car n's zone is CarCollider(n − 1), so car 3 uses
            // CarCollider2.
            var zone = "CarCollider" + (n == 1 ? "" : n - 1);
            var car = Obj("Car" + n);
            Run($"touch Player {zone}");
            Assert.True(On("carIn" + n) && On("Hand"), zone);
            Run($"leave Player {zone}");
            Assert.False(On("carIn" + n) || On("Hand"), zone);

            // Car 6's button is named "Car6inButton", with a lower-case i.
            Run($"touch Player {zone}", $"click Car{n}{(n == 6 ? "in" : "In")}Button");
            Assert.True(On("CarCamera" + n) && On("CarCanvas") && On("carout" + n) && seat.isPlaying, "car " + n);
            Assert.False(On("carIn" + n) || On("PlayerCamera") || On("PlayerCanvas") || Player.activeSelf, "car " + n);
            Assert.False(car.GetComponent<Rigidbody>().isKinematic);
            // Car 1 is checked through its enabled controller, and every other car through the
            // scene manager's active vehicle.
            if (n == 1) Assert.True(car.GetComponent<RCC_CarControllerV3>().enabled);
            else Assert.Same(car.GetComponent<RCC_CarControllerV3>(), RCC_SceneManager.Instance.activePlayerVehicle);
            // While driving, the minimap follows a Respawn object; on exit the player is placed
            // there and the map follows the player again.
            var respawn = map.m_Target;
            Assert.StartsWith("Respawn", respawn.name);

            Run($"click Car{n}OutButton");
            Assert.False(On("CarCamera" + n) || On("CarCanvas") || On("carout" + n) || seat.isPlaying, "car " + n);
            Assert.True(On("PlayerCamera") && On("PlayerCanvas") && Player.activeSelf, "car " + n);
            Assert.Equal(respawn.transform.position, Player.transform.position);
            Assert.True(car.GetComponent<Rigidbody>().isKinematic);
            Assert.Same(Player, map.m_Target);
        }
    }

    [Fact]
    public void Escape_goes_back_to_the_main_menu()
    {
        Play(0);
        // Two frames after Escape, the main menu has loaded.
        Run("key Escape", "wait 0.04");
        Assert.Equal("u5bike_MainMenu", Engine.SceneName);
    }
}
