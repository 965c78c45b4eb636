/*
 * Runs a play level. On start it activates only the selected player, its buttons, and the level
 * and objective chosen in the menu, and it preloads ads. Each frame it counts objects tagged
 * "Target". When none remain, it shows the completion banner, adds a level-scaled reward to the
 * "Score" PlayerPrefs key, animates the total and opens the success panel four seconds later.
 * Buttons handle pause, resume, restart, menu and rating, and each scene load first resets
 * Time.timeScale to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelController : MonoBehaviour
{
    public AudioClip coin;
    AudioSource audi;
    public GameObject objectivePanel;
    public GameObject RateUsPanel;
    [Header ("Coins")]
    public Text currentDisplay;
    float currentScore ;
    public Text gainedDisplay;
    float gainedScore ;
    public Text displayScore;
    public GameObject pausePanel;
    public GameObject successPanel;
    /// <summary>
    /// levels and levelObjective are indexed together by menuMangaer.LevelNum, so levelObjective
    /// needs at least as many entries as levels.
    /// </summary>
    public GameObject[] levels;
    public GameObject[] levelObjective;
    /// <summary>
    /// players and PlayerButtons are indexed together by the selected player number.
    /// </summary>
    public GameObject[] players;
    public GameObject[] PlayerButtons;
    public Text totalEnimes;
   /// <summary>
   /// Static so it survives the scene load. menuMangaer reads it to open on level selection and
   /// then clears it.
   /// </summary>
   [HideInInspector] public static bool next;
    public Text CoinsGet;
    public GameObject levelComplte;
    /// <summary>
    /// The loops below advance by deltaTime times 0.2, so a count-up lasts about 0.5 / 0.2 = 2.5
    /// seconds.
    /// </summary>
    float duration = .5f; // total duration of count up animation
    /// <summary>
    /// Base reward, scaled by the level number.
    /// </summary>
    int score = 100;
    bool once = true;
    void Start()
    {
        // Undoes a pause carried over from an earlier scene.
        Time.timeScale = 1;
        PlayerActive(PlayerSelectionManger.playerNum);
        LevelActive();
        
        audi = GetComponent<AudioSource>();
        Monotization.LoadAds();
    }
    void PlayerActive(int num)
    {
        Debug.Log("player num from playser active " + num);
        for (int i = 0; i < players.Length; i++)
        {
            if (i == num)
            {
                players[num].SetActive(true);
                PlayerButtons[num].SetActive(true);
            }
            else
            {
                players[i].SetActive(false);
                PlayerButtons[i].SetActive(false);
            }
        }
       
    }
    // Update is called once per frame
    void Update()
    {

        CoinsGet.text = PlayerPrefs.GetInt("Score").ToString();
        int targetsLeft = GameObject.FindGameObjectsWithTag("Target").Length;
        totalEnimes.text = targetsLeft.ToString();
        if (targetsLeft == 0)
        {
           
            

            // once limits the banner and reward to one per scene load, while the unlock check
            // below runs every frame with no targets left.
            if (once)
            {
                levelComplte.SetActive(true);
                Invoke("Scess", 4f);

                Debug.Log("SHow");
                if (menuMangaer.LevelNum != 0)
                {
                    
                    // Level 0 keeps 100, and level 3 gives 300. Because once guards this, the
                    // multiplication happens a single time.
                    score = score * menuMangaer.LevelNum;
                    
                }
                gainedScore = score;
                // currentScore keeps the balance before the reward: for example, 500 before plus
                // 300 stores 800.
                currentScore = PlayerPrefs.GetInt("Score");
                PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + score);
                Debug.Log("score is :" + PlayerPrefs.GetInt("Score"));
                StartCoroutine(ScoreInc());
                once = false;
            }
            // Advances the unlock only when the level just cleared is the highest unlocked. After
            // the increment the two values differ, so it fires once.
            if(PlayerPrefs.GetInt("unlockNum") == menuMangaer.LevelNum)
            {
                PlayerPrefs.SetInt("unlockNum" , PlayerPrefs.GetInt("unlockNum") + 1);
            }


        }
    }
    void Scess()
    {
        successPanel.SetActive(true);
    }
   
    void LevelActive()
    {
      
            for (int i = 0; i < levels.Length; i++)
            {
                if (menuMangaer.LevelNum == i)
                {
                    levelObjective[i].SetActive(true);
                    levels[i].SetActive(true);

                }
                else
                {
                    levelObjective[i].SetActive(false);
                    levels[i].SetActive(false);
                }
            }
       
        
    }
    public void GoToLevelSelection()
    {
        next = true;
        Time.timeScale = 1;
        Application.LoadLevel(1);
    }
    IEnumerator GainedInc()
    {
        audi.PlayOneShot(coin, 1f);
        for (float i = 0; i < duration; i += Time.deltaTime * .2f)
        {
            yield return null;
            float progress = i / duration;
            // progress = i / duration climbs from 0 toward 1, and the text shows the Lerp result
            // truncated to int. The line after the loop writes the exact value.
            gainedDisplay.text = ((int)Mathf.Lerp(0, gainedScore, progress)).ToString();
        }
        gainedDisplay.text = gainedScore.ToString();
        PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + Mathf.RoundToInt(gainedScore));

        print(gainedScore + "gained ");
        StartCoroutine(CurrentInc());
    }
    IEnumerator CurrentInc()
    {
        audi.PlayOneShot(coin, 1f);
        for (float i = 0; i < duration; i += Time.deltaTime * .2f)
        {
            yield return null;
            float progress = i / duration;
            currentDisplay.text = ((int)Mathf.Lerp(0, currentScore, progress)).ToString();
        }
        currentDisplay.text = currentScore.ToString();
        PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + Mathf.RoundToInt(currentScore));

        print(currentScore + "Current ");
    }

    IEnumerator ScoreInc()
    {
        audi.PlayOneShot(coin, 1f);
        // Adds a further 50 before counting up, so the animated total includes it.
        PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 50);
        for (float i = 0; i < duration; i += Time.deltaTime * .2f)
        {
            yield return null;
            float progress = i / duration;
            // Reads the stored total on each step, so the count-up ends at the current balance.
            displayScore.text = ((int)Mathf.Lerp(0, PlayerPrefs.GetInt("Score"), progress)).ToString();
        }
        print(PlayerPrefs.GetInt("Score") + "total ");
        displayScore.text = PlayerPrefs.GetInt("Score").ToString();
    }
    public void ResumeButton()
    {
        Time.timeScale = 1;
        pausePanel.SetActive(false);
        Monotization.LoadAds();
    }
    public void PauseButton()
    {
        // A time scale of 0 freezes deltaTime-driven motion while paused, and an ad is shown.
        Time.timeScale = 0;
        pausePanel.SetActive(true);
        Monotization.ShowAds(true);
    }
    public void GoToMenu()
    {
        Time.timeScale = 1;
        Application.LoadLevel(1);
    }
    public void RestartButton()
    {
        
        Time.timeScale = 1;
        Application.LoadLevel(1);
        Monotization.LoadAds();
    }
    public void CrossButton()
    {

        RateUsPanel.SetActive(false);
    }
    public void RateUsButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
    }
    public void CrossButtonOfObjectivePanel()
    {
        objectivePanel.SetActive(false);
    }
  
}
