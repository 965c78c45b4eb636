// Stand-in for the minimap package (bl_MiniMap): only the object the map follows; no map is drawn.
public class bl_MiniMap : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject m_Target;
}
