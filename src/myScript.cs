/*
 * Switches one player between walking, riding a bike and driving any of nineteen cars, and adds to
 * a saved coin score. The trigger callbacks show or hide a boarding prompt and the Hand object
 * while the player's collider overlaps a tagged zone. The public In and Out methods then swap
 * cameras, canvases and the Player object, and flip the vehicle's Rigidbody between simulated and
 * kinematic. Entering a car points the minimap target at one of three respawn objects; leaving
 * puts Player at that same object and points the minimap back at the object tagged Player. Each
 * Out method reverses what the In method with the same number set up.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Every reference is a public field, so Unity serializes it and it is set in the Inspector; no
/// GameObject field here is assigned by code, and an unset one throws NullReferenceException the
/// first time a method touches it. The only state kept beyond the scene is the PlayerPrefs key
/// "Score".
/// </summary>
public class myScript : MonoBehaviour
{

    /// <summary>
    /// carcanvas is shown while in any car, and playercanvas and playercamera while on foot. Player
    /// is deactivated for as long as a car or the bike is in use, and reactivated before it is
    /// moved to a respawn point.
    /// </summary>
    public  GameObject carcanvas, playercanvas, playercamera, Player;
    /// <summary>
    /// One camera object per car, indexed by car number minus one: Car1InButton uses element 0 and
    /// Car19InButton uses element 18. The array therefore needs at least 19 entries, or the
    /// higher-numbered methods throw IndexOutOfRangeException.
    /// </summary>
    public GameObject[] carcamera;

    /// <summary>
    /// carInN is the prompt shown while the player stands in the matching car trigger, and it is
    /// hidden on boarding. caroutN is shown from boarding until the matching Out method runs.
    /// carout1 is also the one object that hideshowbutton deactivates.
    /// </summary>
    public GameObject carIn1, carout1;
    /// <summary>
    /// Only its m_Target is written here. It is set to a respawn object on boarding a car and to
    /// the Player-tagged object on leaving one; the bike methods leave it unchanged.
    /// </summary>
    public bl_MiniMap m_bl_MiniMap;


/// <summary>
/// Pairs 2 to 19 follow the pattern of pair 1. Pair N is used only by the In and Out methods
/// numbered N and by the trigger tag "CarCollider" followed by N minus one, so pair 2 answers to
/// "CarCollider1".
/// </summary>
public GameObject carIn2, carout2;
public GameObject carIn3, carout3;
public GameObject carIn4, carout4;
public GameObject carIn5, carout5;
public GameObject carIn6, carout6;
public GameObject carIn7, carout7;
public GameObject carIn8, carout8;
public GameObject carIn9, carout9;
public GameObject carIn10, carout10;
public GameObject carIn11, carout11;
public GameObject carIn12, carout12;
public GameObject carIn13, carout13;
public GameObject carIn14, carout14;
public GameObject carIn15, carout15;
public GameObject carIn16, carout16;
public GameObject carIn17, carout17;
public GameObject carIn18, carout18;
public GameObject carIn19, carout19;



//Bike

public GameObject bikecanvas, bikeCame, BikeInButton,
BikeOutButton, bikePlayer;
    /// <summary>
    /// Coin is played on every coin pickup and stopped when a Coin-tagged collider leaves the
    /// trigger. CarSit is played on boarding any car and stopped on leaving one. Both sources are
    /// shared, so a second pickup restarts the same Coin sound from the beginning.
    /// </summary>
    public AudioSource Coin, CarSit;
     /// <summary>
     /// Hand is shown with every boarding prompt and hidden when the player walks out of a zone or
     /// boards. BikeOut and the car Out methods do not change it.
     /// </summary>
     public GameObject Hand;

    void Start()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// Unity calls this when another collider enters a trigger involving this object. The tag
    /// checks are separate ifs rather than else-ifs, but an object carries one tag, so at most one
    /// branch runs per call. Car tags are offset by one from the field numbers: "CarCollider" shows
    /// carIn1 and "CarColliderN" shows carIn(N+1), so "CarCollider7" shows carIn8.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Coin")
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so the first coin ever stores 10,
            // and a saved 30 becomes 40. PlayerPrefs keeps the total between sessions.
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 10);
            Coin.Play();
            // Destroy is deferred to the end of the frame, so the remaining tag checks in this
            // call can still read other.gameObject.tag.
            Destroy(other.gameObject);
        }
       
        // Only the prompt and Hand are shown; boarding the bike waits until BikeIn is called.
        if (other.gameObject.tag == "Bike")
        {
            BikeInButton.SetActive(true);
            Hand.SetActive(true);
        }
        // Nothing here records which car is in range; the only state that changes is which prompt
        // object is active.
        if (other.gameObject.tag == "CarCollider")
        {
            carIn1.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider1")
        {
            carIn2.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider2")
        {
            carIn3.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider3")
        {
            carIn4.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider4")
        {
            carIn5.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider5")
        {
            carIn6.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider6")
        {
            carIn7.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider7")
        {
            carIn8.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider8")
        {
            carIn9.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider9")
        {
            carIn10.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider10")
        {
            carIn11.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider11")
        {
            carIn12.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider12")
        {
            carIn13.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider13")
        {
            carIn14.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider14")
        {
            carIn15.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider15")
        {
            carIn16.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider16")
        {
            carIn17.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider17")
        {
            carIn18.SetActive(true);
            Hand.SetActive(true);
        }
        if (other.gameObject.tag == "CarCollider18")
        {
            carIn19.SetActive(true);
            Hand.SetActive(true);
        }
    }

    /// <summary>
    /// Mirrors OnTriggerEnter with the same tag-to-field offset, hiding the prompt and Hand.
    /// Leaving a car zone also reactivates playercanvas, but leaving the bike zone does not touch
    /// it.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Coin")
        {
            Coin.Stop();
        }
        if (other.gameObject.tag == "Bike")
        {

            // If BikeIn has already hidden BikeInButton, deactivating it again has no further
            // effect.
            BikeInButton.SetActive(false);
            Hand.SetActive(false);
        }

            // Example of the offset: leaving the "CarCollider" zone hides carIn1, and leaving
            // "CarCollider18" hides carIn19.
            if (other.gameObject.tag == "CarCollider")
        {
            carIn1.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider1")
        {
            carIn2.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider2")
        {
            carIn3.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider3")
        {
            carIn4.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider4")
        {
            carIn5.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider5")
        {
            carIn6.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider6")
        {
            carIn7.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider7")
        {
            carIn8.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider8")
        {
            carIn9.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider9")
        {
            carIn10.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider10")
        {
            carIn11.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider11")
        {
            carIn12.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider12")
        {
            carIn13.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider13")
        {
            carIn14.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider14")
        {
            carIn15.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider15")
        {
            carIn16.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider16")
        {
            carIn17.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider17")
        {
            carIn18.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
        if (other.gameObject.tag == "CarCollider18")
        {
            carIn19.SetActive(false);
            playercanvas.SetActive(true);
            Hand.SetActive(false);
        }
    }
    /// <summary>
    /// Hands control from the walking player to the bike. It hides the walking UI and camera, shows
    /// the bike UI and camera, deactivates Player, and swaps BikeInButton for BikeOutButton.
    /// Nothing in this class calls it; being public and parameterless, it can be bound to a UI
    /// event.
    /// </summary>
    public void BikeIn()
    {
        playercanvas.SetActive(false);
        playercamera.SetActive(false);
        bikecanvas.SetActive(true);
        bikeCame.SetActive(true);
        Player.SetActive(false);
        BikeInButton.SetActive(false);
        BikeOutButton.SetActive(true);
        // GameObject.Find looks up an active object by name on every call. If no active object is
        // named "Bike", it returns null and this line throws. Clearing isKinematic lets forces and
        // collisions move the bike again.
        GameObject.Find("Bike").GetComponent<Rigidbody>().isKinematic = false;
        // Enables the renderer on the object named humantorch_2099 so it is drawn while the bike
        // is in use; BikeOut disables it again.
        GameObject.Find("humantorch_2099").GetComponent<SkinnedMeshRenderer>().enabled = true;
        Hand.SetActive(false);
    }

    /// <summary>
    /// Reverses BikeIn. BikeInButton is not shown again here, so that prompt returns only on the
    /// next trigger entry into the Bike zone.
    /// </summary>
    public void BikeOut()
    {
        playercanvas.SetActive(true);
        playercamera.SetActive(true);
        bikecanvas.SetActive(false);
        bikeCame.SetActive(false);
        Player.SetActive(true);
        // Player is reactivated on the line above before it is moved to the object tagged
        // BikeRespawn. FindGameObjectWithTag returns null when no active object has that tag, and
        // this line then throws, leaving the steps below undone.
        Player.transform.position = GameObject.FindGameObjectWithTag("BikeRespawn").transform.position;
        // With isKinematic set, the physics engine no longer moves the bike, so it stays where it
        // was left.
        GameObject.Find("Bike").GetComponent<Rigidbody>().isKinematic = true;
        BikeOutButton.SetActive(false);
        GameObject.Find("humantorch_2099").GetComponent<SkinnedMeshRenderer>().enabled = false;
    }

    private static int  i = 0;


    //car1
    public void Car1InButton()
    {
       
        // Boards car 1 using carcamera[0] and the object named "Respawn". Unlike the later In
        // methods, this one does not set RCC_SceneManager.Instance.activePlayerVehicle. Instead,
        // it finds the car by the tag "Car" and enables that car's RCC_CarControllerV3 component
        // directly.
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[0].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        // If no active object carries the "Car" tag, FindGameObjectWithTag returns null and this
        // line throws before the controller is enabled.
        GameObject.FindGameObjectWithTag("Car").GetComponent<Rigidbody>().isKinematic = false;
        GameObject.FindGameObjectWithTag("Car").GetComponent<RCC_CarControllerV3>().enabled = true;
        carIn1.SetActive(false);
        carout1.SetActive(true);
        // The minimap target becomes the object named "Respawn", the same object Car1OutButton
        // later moves Player to. Cars 1, 2, 5, 8, 11, 14 and 17 all use "Respawn".
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn");
        CarSit.Play();
        Hand.SetActive(false);

    }

    /// <summary>
    /// Reverses Car1InButton. It restores the walking camera, canvas and Player, places Player at
    /// "Respawn", makes the car kinematic and hides carout1. carIn1 is not shown again until the
    /// next trigger entry.
    /// </summary>
    public void Car1OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[0].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        // Player is reactivated before the Player-tagged lookup below, because
        // FindGameObjectWithTag skips inactive objects. If the tagged object is Player or one of
        // its children, running that lookup first would give the minimap a null target.
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn").transform.position;
        // A kinematic Rigidbody is not moved by physics, so the car stays parked where the player
        // left it.
        GameObject.FindGameObjectWithTag("Car").GetComponent<Rigidbody>().isKinematic = true;
        carout1.SetActive(false);
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        CarSit.Stop();

    }

    //car2

    public void Car2InButton()
    {
        // Makes the car2-tagged car the active vehicle in RCC_SceneManager before the view
        // switches. The tag lookup runs on every call; if no active object has the tag,
        // GetComponent is called on null and the method throws before any UI changes.
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car2").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[1].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car2").GetComponent<Rigidbody>().isKinematic = false;
        carIn2.SetActive(false);
        carout2.SetActive(true);
        // Cars 2 to 19 choose their respawn object in a cycle of three, by (N − 2) mod 3: 0 gives
        // "Respawn", 1 gives "Respawn1" and 2 gives "Respawn2". For car 2, (2 − 2) mod 3 = 0, so
        // the result is "Respawn".
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn");
        CarSit.Play();
        Hand.SetActive(false);
    }

    /// <summary>
    /// Reverses Car2InButton using carcamera[1], the car2 tag and the object named "Respawn".
    /// activePlayerVehicle keeps pointing at car 2 after the player leaves.
    /// </summary>
    public void Car2OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[1].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn").transform.position;
        GameObject.FindGameObjectWithTag("car2").GetComponent<Rigidbody>().isKinematic = true;
        carout2.SetActive(false);
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        CarSit.Stop();
        carout2.SetActive(false);
    }

    //car3

    public void Car3InButton()
    {
        // Boards car 3 with carcamera[2] and the tag car3. (3 − 2) mod 3 = 1 selects "Respawn1",
        // both for the minimap target here and for the exit position in Car3OutButton.
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car3").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[2].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car3").GetComponent<Rigidbody>().isKinematic = false;
        carIn3.SetActive(false);
        carout3.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn1");
        CarSit.Play();
        Hand.SetActive(false);
    }

    /// <summary>
    /// Reverses Car3InButton and puts Player at "Respawn1". Like the Out methods for cars 1 to 4,
    /// it does not call hideshowbutton.
    /// </summary>
    public void Car3OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[2].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn1").transform.position;
        GameObject.FindGameObjectWithTag("car3").GetComponent<Rigidbody>().isKinematic = true;
        carout3.SetActive(false);
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        CarSit.Stop();
    }

    //car4
    public void Car4InButton()
    {
        // Boards car 4 with carcamera[3] and the tag car4. (4 − 2) mod 3 = 2 selects "Respawn2".
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car4").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[3].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car4").GetComponent<Rigidbody>().isKinematic = false;
        carIn4.SetActive(false);
        carout4.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn2");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// Reverses Car4InButton at "Respawn2". If that object is inactive or absent, GameObject.Find
    /// returns null. The position assignment then throws after Player has already been reactivated,
    /// and the car stays non-kinematic.
    /// </summary>
    public void Car4OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[3].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn2").transform.position;
        GameObject.FindGameObjectWithTag("car4").GetComponent<Rigidbody>().isKinematic = true;
        carout4.SetActive(false);
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        CarSit.Stop();
    }
    //car5
    public void Car5InButton()
    {
        // Boards car 5 with carcamera[4] and the tag car5. (5 − 2) mod 3 = 0 wraps back to
        // "Respawn".
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car5").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[4].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car5").GetComponent<Rigidbody>().isKinematic = false;
        carIn5.SetActive(false);
        carout5.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// From this method through Car19OutButton, leaving a car also calls hideshowbutton. That call
    /// deactivates carout1 in addition to this car's own carout5.
    /// </summary>
    public void Car5OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[4].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn").transform.position;
        GameObject.FindGameObjectWithTag("car5").GetComponent<Rigidbody>().isKinematic = true;
        // Runs before carout5 is hidden. The order between the two does not matter, since each
        // call only deactivates its own object.
        hideshowbutton();
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        carout5.SetActive(false);
        CarSit.Stop();
    }
    //car6
    public void Car6inButton()
    {
        // Boards car 6 with carcamera[5] and the tag car6; (6 − 2) mod 3 = 1 gives "Respawn1". The
        // method name has a lower-case i (Car6inButton), so anything bound to it by name must use
        // that spelling.
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car6").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[5].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car6").GetComponent<Rigidbody>().isKinematic = false;
        carIn6.SetActive(false);
        carout6.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn1");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// Reverses Car6inButton, placing Player at "Respawn1" and hiding carout1 and carout6.
    /// </summary>
    public void Car6OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[5].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn1").transform.position;
        GameObject.FindGameObjectWithTag("car6").GetComponent<Rigidbody>().isKinematic = true;
        hideshowbutton();
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        carout6.SetActive(false);
        CarSit.Stop();
    }
    //car7
    public void Car7InButton()
    {
        // Boards car 7 with carcamera[6] and the tag car7; (7 − 2) mod 3 = 2 gives "Respawn2".
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car7").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[6].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car7").GetComponent<Rigidbody>().isKinematic = false;
        carIn7.SetActive(false);
        carout7.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn2");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// Reverses Car7InButton at "Respawn2". The car7 lookup needs that car to still be active, or
    /// GetComponent is called on null.
    /// </summary>
    public void Car7OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[6].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn2").transform.position;
        GameObject.FindGameObjectWithTag("car7").GetComponent<Rigidbody>().isKinematic = true;
        hideshowbutton();
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        carout7.SetActive(false);
        CarSit.Stop();
    }
    //car8
    public void Car8InButton()
    {
        // Boards car 8 with carcamera[7] and the tag car8; (8 − 2) mod 3 = 0 gives "Respawn".
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car8").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[7].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car8").GetComponent<Rigidbody>().isKinematic = false;
        carIn8.SetActive(false);
        carout8.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// Reverses Car8InButton at "Respawn". As in the other Out methods, the Player-tagged minimap
    /// lookup comes after Player is reactivated.
    /// </summary>
    public void Car8OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[7].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn").transform.position;
        GameObject.FindGameObjectWithTag("car8").GetComponent<Rigidbody>().isKinematic = true;
        hideshowbutton();
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        carout8.SetActive(false);
        CarSit.Stop();
    }
    //car9
    public void Car9InButton()
    {
        // Boards car 9 with carcamera[8] and the tag car9; (9 − 2) mod 3 = 1 gives "Respawn1".
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car9").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[8].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car9").GetComponent<Rigidbody>().isKinematic = false;
        carIn9.SetActive(false);
        carout9.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn1");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// Reverses Car9InButton at "Respawn1".
    /// </summary>
    public void Car9OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[8].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn1").transform.position;
        GameObject.FindGameObjectWithTag("car9").GetComponent<Rigidbody>().isKinematic = true;
        hideshowbutton();
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        carout9.SetActive(false);
        CarSit.Stop();
    }
    //car10
    public void Car10InButton()
    {
        // Boards car 10 with carcamera[9] and the tag car10; (10 − 2) mod 3 = 2 gives "Respawn2".
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car10").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[9].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car10").GetComponent<Rigidbody>().isKinematic = false;
        carIn10.SetActive(false);
        carout10.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn2");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// Reverses Car10InButton at "Respawn2", turning carcamera[9] off before the walking camera
    /// comes back on.
    /// </summary>
    public void Car10OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[9].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn2").transform.position;
        GameObject.FindGameObjectWithTag("car10").GetComponent<Rigidbody>().isKinematic = true;
        hideshowbutton();
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        carout10.SetActive(false);
        CarSit.Stop();
    }
    //car11
    public void Car11InButton()
    {
        // Boards car 11 with carcamera[10] and the tag car11; (11 − 2) mod 3 = 0 gives "Respawn".
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car11").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[10].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car11").GetComponent<Rigidbody>().isKinematic = false;
        carIn11.SetActive(false);
        carout11.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// Reverses Car11InButton at "Respawn".
    /// </summary>
    public void Car11OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[10].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn").transform.position;
        GameObject.FindGameObjectWithTag("car11").GetComponent<Rigidbody>().isKinematic = true;
        hideshowbutton();
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        carout11.SetActive(false);
        CarSit.Stop();
    }
    //car12
    public void Car12InButton()
    {
        // Boards car 12 with carcamera[11] and the tag car12; (12 − 2) mod 3 = 1 gives "Respawn1".
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car12").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[11].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car12").GetComponent<Rigidbody>().isKinematic = false;
        carIn12.SetActive(false);
        carout12.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn1");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// Reverses Car12InButton at "Respawn1".
    /// </summary>
    public void Car12OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[11].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn1").transform.position;
        GameObject.FindGameObjectWithTag("car12").GetComponent<Rigidbody>().isKinematic = true;
        hideshowbutton();
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        carout12.SetActive(false);
        CarSit.Stop();
    }
    //car13
    public void Car13InButton()
    {
        // Boards car 13 with carcamera[12] and the tag car13; (13 − 2) mod 3 = 2 gives "Respawn2".
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car13").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[12].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car13").GetComponent<Rigidbody>().isKinematic = false;
        carIn13.SetActive(false);
        carout13.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn2");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// Reverses Car13InButton at "Respawn2".
    /// </summary>
    public void Car13OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[12].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn2").transform.position;
        GameObject.FindGameObjectWithTag("car13").GetComponent<Rigidbody>().isKinematic = true;
        hideshowbutton();
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        carout13.SetActive(false);
        CarSit.Stop();
    }
    //car14
    public void Car14InButton()
    {
        // Boards car 14 with carcamera[13] and the tag car14; (14 − 2) mod 3 = 0 gives "Respawn".
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car14").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[13].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car14").GetComponent<Rigidbody>().isKinematic = false;
        carIn14.SetActive(false);
        carout14.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// Reverses Car14InButton at "Respawn".
    /// </summary>
    public void Car14OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[13].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn").transform.position;
        GameObject.FindGameObjectWithTag("car14").GetComponent<Rigidbody>().isKinematic = true;
        hideshowbutton();
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        carout14.SetActive(false);
        CarSit.Stop();
    }
    //car15
    public void Car15InButton()
    {
        // Boards car 15 with carcamera[14] and the tag car15; (15 − 2) mod 3 = 1 gives "Respawn1".
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car15").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[14].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car15").GetComponent<Rigidbody>().isKinematic = false;
        carIn15.SetActive(false);
        carout15.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn1");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// Reverses Car15InButton at "Respawn1".
    /// </summary>
    public void Car15OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[14].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn1").transform.position;
        GameObject.FindGameObjectWithTag("car15").GetComponent<Rigidbody>().isKinematic = true;
        hideshowbutton();
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        carout15.SetActive(false);
        CarSit.Stop();
    }
    //car16
    public void Car16InButton()
    {

        // Boards car 16 with carcamera[15] and the tag car16; (16 − 2) mod 3 = 2 gives "Respawn2".
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car16").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[15].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car16").GetComponent<Rigidbody>().isKinematic = false;
        carIn16.SetActive(false);
        carout16.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn2");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// Reverses Car16InButton at "Respawn2".
    /// </summary>
    public void Car16OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[15].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn2").transform.position;
        GameObject.FindGameObjectWithTag("car16").GetComponent<Rigidbody>().isKinematic = true;
        hideshowbutton();
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        carout16.SetActive(false);
        CarSit.Stop();
    }
    //car17
    public void Car17InButton()
    {
        // Boards car 17 with carcamera[16] and the tag car17; (17 − 2) mod 3 = 0 gives "Respawn".
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car17").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[16].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car17").GetComponent<Rigidbody>().isKinematic = false;
        carIn17.SetActive(false);
        carout17.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// Reverses Car17InButton at "Respawn".
    /// </summary>
    public void Car17OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[16].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn").transform.position;
        GameObject.FindGameObjectWithTag("car17").GetComponent<Rigidbody>().isKinematic = true;
        hideshowbutton();
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        carout17.SetActive(false);
        CarSit.Stop();
    }
    //car18
    public void Car18InButton()
    {
        // Boards car 18 with carcamera[17] and the tag car18; (18 − 2) mod 3 = 1 gives "Respawn1".
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car18").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[17].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car18").GetComponent<Rigidbody>().isKinematic = false;
        carIn18.SetActive(false);
        carout18.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn1");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// Reverses Car18InButton at "Respawn1".
    /// </summary>
    public void Car18OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[17].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn1").transform.position;
        GameObject.FindGameObjectWithTag("car18").GetComponent<Rigidbody>().isKinematic = true;
        hideshowbutton();
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        carout18.SetActive(false);
        CarSit.Stop();
    }
    //car19
    public void Car19InButton()
    {
        // Boards car 19 with carcamera[18], the highest index any method reads, and the tag car19.
        // (19 − 2) mod 3 = 2 gives "Respawn2".
        RCC_SceneManager.Instance.activePlayerVehicle = GameObject.FindGameObjectWithTag("car19").GetComponent<RCC_CarControllerV3>();
        print("Get In Car");
        carcanvas.SetActive(true);
        carcamera[18].SetActive(true);
        playercamera.SetActive(false);
        playercanvas.SetActive(false);
        Player.SetActive(false);
        GameObject.FindGameObjectWithTag("car19").GetComponent<Rigidbody>().isKinematic = false;
        carIn19.SetActive(false);
        carout19.SetActive(true);
        m_bl_MiniMap.m_Target = GameObject.Find("Respawn2");
        CarSit.Play();
        Hand.SetActive(false);
    }
    /// <summary>
    /// Reverses Car19InButton at "Respawn2", making the car19-tagged car kinematic and hiding
    /// carout1 and carout19.
    /// </summary>
    public void Car19OutButton()
    {
        carcanvas.SetActive(false);
        carcamera[18].SetActive(false);
        playercamera.SetActive(true);
        playercanvas.SetActive(true);
        Player.SetActive(true);
        Player.transform.position = GameObject.Find("Respawn2").transform.position;
        GameObject.FindGameObjectWithTag("car19").GetComponent<Rigidbody>().isKinematic = true;
        hideshowbutton();
        m_bl_MiniMap.m_Target = GameObject.FindGameObjectWithTag("Player");
        carout19.SetActive(false);
        CarSit.Stop();
    }
    
    

    /// <summary>
    /// Called only by Car5OutButton through Car19OutButton. It deactivates carout1 whichever car
    /// was driven. SetActive(false) on an object that is already inactive changes nothing, so
    /// repeated calls leave the same state.
    /// </summary>
    private void hideshowbutton()
    {
        carout1.SetActive(false);
       
    }
}
