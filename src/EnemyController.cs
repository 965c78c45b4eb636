/*
 * Moves an enemy with a NavMeshAgent, shuttling between two patrol points at speed 2. When the
 * "Player"-tagged target comes within lookRadius, it chases at speed 5, turns toward the player
 * and punches inside the agent's stopping distance. While punching, it raises
 * PlayerHealht.damagePlayer at most once every four seconds through a coroutine gated by
 * damgeOnce. The punch stops when the linked DetectCollision shows health of 2 or less, or when
 * distance reaches 4. Distance is recomputed after the patrol step, so the check at the top of
 * Update uses last frame's value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.AI;
using UnityEngine;

public class EnemyController : MonoBehaviour
{
    public float lookRadius;
    /// <summary>
    /// Only elements 0 and 1 are read, so at least two points are needed.
    /// </summary>
    public Transform[] targetsPatrol;
    public Transform target;
    Transform nextTarget;
    public NavMeshAgent agent;
    public Animator anim;
    bool  onceFollow;
    public bool hit;
    /// <summary>
    /// Public so it can be read, and refreshed mid-Update each frame.
    /// </summary>
    public float distance;
    bool patrol = true;
    bool firstpatrol = true;
    public DetectCollision m_DetectCollision;
    bool damgeOnce = true;
    void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player").transform ;
        agent = GetComponent<NavMeshAgent>();
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {


        if (distance >= 4)
        {
            anim.SetBool("punch", false);
        }
        if (patrol)
        {
            agent.speed = 2f;
            // Once the agent has stopped, the patrol switches to the other point before it is
            // sent on, so the new point is the one set this frame.
            if (agent.velocity.magnitude <= 0)
            {
                firstpatrol = !firstpatrol;
            }
            if (firstpatrol)
            {

                agent.SetDestination(targetsPatrol[0].position);
            }
            else
            {

                agent.SetDestination(targetsPatrol[1].position);

            }



        }
        anim.SetFloat("Speed", agent.velocity.magnitude);       
        distance = Vector3.Distance(target.position, transform.position);

        if (distance <= lookRadius)
        {
            hit = true;
      }
        // hit has just been set whenever distance is within lookRadius, so this branch runs
        // whenever the player is in range.
        if (hit && distance <= lookRadius)
        {
            agent.speed = 5;
            patrol = false;
            onceFollow = true;
            agent.SetDestination(target.position);

            // Re-enabling patrol here means next frame's patrol step sets a patrol destination,
            // which this branch replaces with the player's position while the player stays in
            // range.
            if (distance <= agent.stoppingDistance)
            {
                if (m_DetectCollision.healthPoints > 2)
                {
                    print(m_DetectCollision.healthPoints);
                    anim.SetBool("punch", true);

                    FaceTarget();
                    if (damgeOnce)
                    {
                        StartCoroutine(WaitToDamagePlayer());
                    }
                }
                else
                {
                    anim.SetBool("punch", false);
                }



            }
            else
            {
                patrol = true;
            }
        }

       
    }
    /// <summary>
    /// PlayerHealht consumes and clears the flag on its next Update, and damgeOnce blocks another
    /// request for four seconds.
    /// </summary>
    IEnumerator WaitToDamagePlayer()
    {
        damgeOnce = false;
        PlayerHealht.damagePlayer = true;
        yield return new WaitForSeconds(4f);
        damgeOnce = true;
    }
    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "sword")
        {
            Debug.Log("working in enemyController");
           hit = true;
       

        }
      
    }
    void FaceTarget()
    {
        Vector3 direction = (target.position - transform.position).normalized;
        // Zeroing y keeps the enemy upright, and Slerp with deltaTime times 5 turns it part of the
        // way each frame.
        Quaternion lookRotation = Quaternion.LookRotation(new Vector3(direction.x, 0, direction.z));
        transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 5f);
    }
    /// <summary>
    /// Shows lookRadius in the editor when the object is selected.
    /// </summary>
    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position, lookRadius);
    }
}
