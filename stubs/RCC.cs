// Stand-in for the car controller package (RCC): the scene manager that holds the player's vehicle and
// the vehicle's controller component. No vehicle physics, input or cameras.
public class RCC_SceneManager
{
    static RCC_SceneManager instance;
    public static RCC_SceneManager Instance => instance ??= new RCC_SceneManager();

    public RCC_CarControllerV3 activePlayerVehicle;
}

public class RCC_CarControllerV3 : UnityEngine.MonoBehaviour { }
