// Stand-in for UnityEngine.Camera (Unity engine): holds the values the game sets; nothing is rendered.
// Screen and world points map one to one in x and y (one world unit per pixel); z is the distance
// from the camera.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        Color m_BackgroundColor = new Color(0.19215687f, 0.3019608f, 0.4745098f, 0f);
        Rect m_Rect = new Rect(0f, 0f, 1f, 1f);
        RenderTexture m_TargetTexture;

        // The first enabled camera on an object tagged "MainCamera", else the first enabled camera.
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled)
                        return cam;
                }
                Camera[] all = FindObjectsOfType<Camera>();
                return all.Length > 0 ? all[0] : null;
            }
        }

        public Color backgroundColor { get => m_BackgroundColor; set => m_BackgroundColor = value; }

        // The viewport rectangle, in fractions of the screen.
        public Rect rect { get => m_Rect; set => m_Rect = value; }

        // The viewport rectangle in pixels: rect scaled by the screen size.
        public Rect pixelRect
        {
            get => new Rect(m_Rect.x * Screen.width, m_Rect.y * Screen.height, m_Rect.width * Screen.width, m_Rect.height * Screen.height);
            set => m_Rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height);
        }

        public RenderTexture targetTexture { get => m_TargetTexture; set => m_TargetTexture = value; }

        public void Render() { }

        public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(position.x, position.y, transform.position.z + position.z);

        public Vector3 WorldToScreenPoint(Vector3 position) => new Vector3(position.x, position.y, position.z - transform.position.z);
    }
}
