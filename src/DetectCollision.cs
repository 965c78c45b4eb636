/*
 * Tracks an enemy's health as trigger colliders hit it, updating a fill bar and playing a hit
 * animation and sound after a delay. It schedules death once health falls low enough. Tornado and
 * car-killer hits cost 25 points and a sword hit costs one, and the static hiting flag records
 * whether the latest hit was the sword. Every frame it also clears the linked EnemyController's
 * hit flag.
 */
using UnityEngine;
using UnityEngine.UI;
public class DetectCollision : MonoBehaviour
{
    public GameObject blood;
    public static bool hiting;
    public Animator anim;
    public float healthPoints = 10;
    public Image HealthReduse;
    public EnemyController mEnemyController;
    public AudioSource hit;
    void Start()
    {
        anim = this.GetComponent<Animator>();
    }

    void Update()
    {
        mEnemyController.hit = false;
        
    }

    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.name == "Tornado")
        {
            Debug.Log("Tornado Hitting ");
            hiting = false;

            healthPoints = healthPoints - 25;
            // The fill assumes a ten-point maximum: health 10 gives 1, and health -15 after one
            // tornado hit gives a negative value that the Image clamps to empty.
            HealthReduse.fillAmount = healthPoints / 10;
            Invoke("animplay", .6f);
            // Reparents the enemy under the object found by that exact name, trailing space
            // included.
            transform.parent = GameObject.Find("Rotate ").transform;
        }

       

        if (collision.gameObject.name == "sword")
        {
            hiting = true;
            healthPoints--;
            HealthReduse.fillAmount = healthPoints / 10;
            Invoke("animplay",0.6f);            
        }
        if (collision.gameObject.tag == "CarKiller")
        {
            print("carHitting");
            hiting = false;
            healthPoints = healthPoints - 25;
            HealthReduse.fillAmount = healthPoints / 10;
            Invoke("animplay", .6f);


        }
        // A car hit at health 1 or below freezes physics. Otherwise health of 0.5 or below removes
        // the capsule collider so no further triggers arrive. For example, ten sword hits from 10
        // reach 0 and take the second path. Both paths call destory two seconds later.
        if (healthPoints <= 1 && collision.gameObject.tag == "CarKiller")
        {


            GetComponent<Rigidbody>().isKinematic = true;

            Invoke("destory", 2f);

        }
      else  if (healthPoints <= .5)
        {
            
            Destroy(GetComponent<CapsuleCollider>());
            Invoke("destory", 2f);
        }
    }
    void destory()
    {
        // Plays the death animation, stops the attacker's punch and removes the object six seconds
        // later.
        anim.Play("Die");
        mEnemyController.anim.SetBool("punch", false);
        anim.SetBool("dead", true);
        Debug.Log("enemy Dead");
        Destroy(this.gameObject, 6f);
    }
    void animplay()
    {
        anim.Play("Hit");
        hit.Play();
    }
   
}
