using UnityEngine;

/// <summary>
/// Editor gizmo only: draws a green sphere of lookRadius around the object.
/// </summary>
public class HitPoints : MonoBehaviour
{
    public float lookRadius = 2f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(transform.position, lookRadius);
    }
}
