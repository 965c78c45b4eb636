/*
 * Shows a loading screen that fills a bar by 0.17 once per second for three seconds. It then loads
 * build scene 3 asynchronously and shows an ad during the load. While loading, the bar follows the
 * operation's progress, mapped into its upper half.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{
    public Image slider;
    public Text progressText;
    // Start is called before the first frame update
    void Start()
    {
        Monotization.LoadAds();
        progressText.text = "0%";
        StartCoroutine(Delay());
        
    }
    IEnumerator Delay()
    {
        // After three steps the fill is about 0.51, shown as 51%.
        for (int i = 0; i < 3; i++)
        {
            yield return new WaitForSeconds(1);
            slider.fillAmount += .17f;
            progressText.text = Mathf.RoundToInt(slider.fillAmount * 100) + "%";
        }
        LoadLevel(3);
    }
   void LoadLevel( int sceneIndex)
    {
        StartCoroutine(LoadAsynchronouly(sceneIndex));
    }
    IEnumerator LoadAsynchronouly(int SceneIndex)
    {
       
        AsyncOperation operation = SceneManager.LoadSceneAsync(SceneIndex);
        Monotization.ShowAds(true);
        while (!operation.isDone)
        {
            // Maps progress 0..1 onto 0.5..1: for example, 0.6 gives 0.8, shown as 80%.
            float progress = 0.5f + operation.progress * 0.5f;
            print(operation.progress);
            slider.fillAmount =  progress;
            progressText.text = Mathf.RoundToInt(progress * 100) + "%";
            yield return null;
        }
    }

}
