using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Escape returns to the scene named "u5bike_MainMenu" from any scene this is placed in.
/// </summary>
public class toMainMenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
           Application.LoadLevel("u5bike_MainMenu");
        }
        
    }
}
