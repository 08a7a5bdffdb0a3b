// Stand-in of the Unity engine's UI (UnityEngine.UI): the components' values, with no rendering.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        [SerializeField] private Color m_Color = new Color(1, 1, 1, 1);

        public Color color { get => m_Color; set => m_Color = value; }
    }

    public class Image : Graphic
    {
    }

    public class CanvasScaler : MonoBehaviour
    {
        [SerializeField] private Vector2 m_ReferenceResolution = new Vector2(800, 600);

        public Vector2 referenceResolution
        {
            get => m_ReferenceResolution;
            set => m_ReferenceResolution = value;
        }
    }
}
