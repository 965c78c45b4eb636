/*
 * Runs the character selection screen. Selecting a character plays a sound, stores its index in
 * the static playerNum that the level scenes read, and shows only that character's info panel. Two
 * buy buttons spend the stored "Score" and set "unlockPlayerNum". On start, buttons already paid
 * for are hidden.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlayerSelectionManger : MonoBehaviour
{
    public AudioClip selectPlayer;
    AudioSource audi;
    public Text displayScore;
    public GameObject[] buyButtons;
    public GameObject[] playerInfo;
    public static int playerNum;
    public GameObject lockOfNextButton;
    void Start()
    {
        audi = GetComponent<AudioSource>();
    
        // Opens on character 0 each time the screen loads.
        PlayerSelection(0);
        UnlockPlayers();
    }

    void Update()
    {
        
    }
   void UnlockPlayers()
    {
        Debug.Log("unlockPlayerNum");
        // The thresholds are cumulative, so a stored 2 hides both buy buttons.
        if (PlayerPrefs.GetInt("unlockPlayerNum") >= 1)
        {
            buyButtons[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("unlockPlayerNum") >= 2)
        {
            buyButtons[1].SetActive(false);
        }

    }
    public void PlayerSelection(int num)
    {
        audi.PlayOneShot(selectPlayer, 1f);
        
        playerNum = num;
        print(num + "asujdhaishdi");
        for (int i = 0; i < playerInfo.Length; i++)
        {
            if (i == num)
            {
                
                playerInfo[num].SetActive(true);
            }
            else
            {
                
                playerInfo[i].SetActive(false);
            }
        }
    }
    public void BuyButtonP1()
    {
        audi.PlayOneShot(selectPlayer, 1f);

        // The comparison is strict: exactly 2000 is not enough, while 2500 buys the character and
        // leaves 500.
        if (PlayerPrefs.GetInt("Score") > 2000)
        {
            PlayerPrefs.SetInt("unlockPlayerNum", 1);
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - 2000);
            buyButtons[0].SetActive(false);
            displayScore.text = PlayerPrefs.GetInt("Score").ToString();
        }

    }
    public void BuyButtonP2()
    {
        audi.PlayOneShot(selectPlayer, 1f);

        // Strictly more than 5000 is needed: for example, 6000 leaves 1000.
        if (PlayerPrefs.GetInt("Score") > 5000)
        {
            PlayerPrefs.SetInt("unlockPlayerNum", 2);
            PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - 5000);
            buyButtons[1].SetActive(false);
            displayScore.text = PlayerPrefs.GetInt("Score").ToString();
        }

    }
    
}
