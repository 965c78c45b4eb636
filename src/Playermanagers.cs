/*
 * Stores the latest instance in Awake so other code can reach it. In Start, it picks the player
 * object matching the selected index.
 */
using UnityEngine;

public class Playermanagers : MonoBehaviour
{
    public GameObject[] players;
    public GameObject Player;
    public static Playermanagers instance;
    

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        Debug.Log("singleton class" + PlayerSelectionManger.playerNum);
        Player = players[PlayerSelectionManger.playerNum];
    }
}
