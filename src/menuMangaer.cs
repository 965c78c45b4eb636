/*
 * Drives the main menu's start, player selection and level selection panels, plus a rate panel and
 * a lock image. Level buttons set the static LevelNum, which LevelController reads after
 * PlayButton loads build scene 2. When LevelController.next was set on leaving a level, the menu
 * opens straight on level selection and clears the flag. The stored score is counted up once at
 * start and is also rewritten from PlayerPrefs every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class menuMangaer : MonoBehaviour
{
    public AudioClip selects;
    AudioSource audi;

    public GameObject playerSelection;
    public GameObject rateUSPanel;
    int score;
    public Text displayScore;
    public GameObject[] locks;
    public GameObject startPanel;
    public GameObject levelSelectionPanel;
    /// <summary>
    /// Static so it persists across scene loads.
    /// </summary>
    public static int LevelNum;
    float duration = .5f; // total duration of count up animation
    bool once = true;
    public GameObject back1;
    public GameObject back2;
    public GameObject lockimage; 

    void Start()
    {
        Monotization.ShowAds(true);
        // Runs the unlock refresh before showing level selection, so the locks reflect a level
        // just cleared.
        if (LevelController.next)
        {
            UnlockNlock();
            startPanel.SetActive(false);
            levelSelectionPanel.SetActive(true);
            LevelController.next = false;
        }
        else
        {
            startPanel.SetActive(true);
            levelSelectionPanel.SetActive(false);
        }
        audi = GetComponent<AudioSource>();


        Monotization.LoadAds();

    }

    void Update()
    {
       
        displayScore.text = PlayerPrefs.GetInt("Score").ToString();

    }
    private void FixedUpdate()
    {

        // once makes FixedUpdate start the count-up a single time.
        if (once)
        {
            StartCoroutine(ScoreInc());
            once = false;
        }

    }
    IEnumerator ScoreInc()
    {
        
        // Advancing by deltaTime times 0.2 makes the count-up last about 2.5 seconds.
        for (float i = 0; i < duration; i += Time.deltaTime * .2f)
        {
            float progress = i / duration;
            yield return null;
            displayScore.text = ((int)Mathf.Lerp(0, PlayerPrefs.GetInt("Score"), progress)).ToString();
        }
        displayScore.text = PlayerPrefs.GetInt("Score").ToString();

    }
    void UnlockNlock()
    {
        for (int i = 0; i < locks.Length; i++)
        {
            // Levels up to and including unlockNum are open: for example, unlockNum 2 opens levels
            // 0, 1 and 2.
            if (i <= PlayerPrefs.GetInt("unlockNum"))
            {
                locks[i].SetActive(false);
            }
            else
            {
                locks[i].SetActive(true);
            }
        }
    }
    public void LockImages()
    {
        lockimage.SetActive(true);
        // Hides the lock image again after 1.3 seconds.
        Invoke("HideLockImages", 1.3f);
    }

    public void HideLockImages()
    {
            lockimage.SetActive(false);
    }
    public void backOne()
    {
        playerSelection.SetActive(true);
        levelSelectionPanel.SetActive(false);
    }
    public void backTwo()
    {
        playerSelection.SetActive(false);
        startPanel.SetActive(true);
    }
    public void StartButton()
    {
        audi.PlayOneShot(selects, 1f);
        playerSelection.SetActive(true);
        startPanel.SetActive(false); 
    }
    public void NextFromPlayerselection()
    {
        // Refreshes the locks before the level panel appears.
        UnlockNlock();
        audi.PlayOneShot(selects, 1f);
        levelSelectionPanel.SetActive(true);
        playerSelection.SetActive(false);
    }
    public void RateUs()
    {
        audi.PlayOneShot(selects, 1f);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
    }
    public void CrossButton()
    {
        audi.PlayOneShot(selects, 1f);
        rateUSPanel.SetActive(false);
    }
    public void LevelSelection(int num)
    {
        audi.PlayOneShot(selects, 1f);
        LevelNum = num;
    }
    public void PlayButton()
    {
        audi.PlayOneShot(selects, 1f);
        // Loads build scene 2, where LevelController reads LevelNum.
        Application.LoadLevel(2);
    }

}
