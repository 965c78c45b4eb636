/*
 * When the scene starts, moves the player chosen by PlayerSelectionManger.playerNum to the
 * target's position.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public Transform[] players ;
    public Transform target ;
    public Transform player;
    void Start()
    {
        players[PlayerSelectionManger.playerNum].position = target.position ;  
    }

    // Update is called once per frame
    void Update()
    {

        
    }
   
    
}
