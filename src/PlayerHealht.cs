/*
 * Holds player health on a ten-point scale shown as a fill bar. Enemies request damage by setting
 * the static damagePlayer flag. Update consumes the flag, removes one point and flashes a blood
 * overlay for three seconds. At zero it shows an over panel, then the game-over panel four seconds
 * later. Trigger contacts refill health from a medikit and start or stop door animators.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class PlayerHealht : MonoBehaviour
{
    public GameObject gameOverPanel;
    public GameObject bloodDamage;
    public GameObject RateUsPanel;
    public Image healthBar;
  
    public float playerHealth = 10; 
   
    public static bool damagePlayer;
    public GameObject overPanel;

    // Start is called before the first frame update
    void Start()
    {
        // Fill is health divided by 10: for example, 7 gives 0.7.
        healthBar.fillAmount = playerHealth / 10;
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "medikit")
        {
            playerHealth = 10;
            healthBar.fillAmount = playerHealth / 10;
            // Destroying the kit stops it from being used again.
            Destroy(other.gameObject);

        }
        if (other.gameObject.tag == "Open Door")
        {
            // The animator is enabled on entry and disabled on exit, so the door animation only
            // runs while the player is inside the trigger.
            other.gameObject.GetComponent<Animator>().enabled = true;
            other.gameObject.GetComponent<Animator>().Play("Door Open");
        }
        
      
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Open Door")
        {

            other.gameObject.GetComponent<Animator>().enabled = false;

        }
    }
    void Update()
    {

        if (damagePlayer && playerHealth > 0)
        {
            playerHealth = playerHealth - 1;

            healthBar.fillAmount = playerHealth / 10;
            StartCoroutine(WaitTodamagePlayer());
            // Cleared after a single point, so each raise of the flag costs one point, however
            // many enemies set it that frame.
            damagePlayer = false;

            if (playerHealth <= 0)
            {
                Debug.Log("Player is dead");
                overPanel.SetActive(true);
                Invoke("OverPanel", 4f);
                damagePlayer = false;
            }
        }
        else
        {
            // A hit on a dead player is dropped, so health stays at 0 and game over is scheduled once.
            damagePlayer = false;
        }
        


    }
    IEnumerator WaitTodamagePlayer()
    {
        bloodDamage.SetActive(true);
        yield return new WaitForSeconds(3f);
        bloodDamage.SetActive(false);

    }
    void OverPanel()
    {
        gameOverPanel.SetActive(true);
    }
    /// <summary>
    /// Shows game over without changing health.
    /// </summary>
    public void Gamover()
    {
        overPanel.SetActive(true);
        Invoke("OverPanel", 4f);
    }

}
