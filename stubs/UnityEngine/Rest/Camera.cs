// Stand-in for the Unity engine's Camera: orthographic screen/world maths around the camera's position; nothing is drawn.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5f;
        public RenderTexture targetTexture;
        float fixedAspect;

        // The first enabled camera on an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineHost.AllObjects)
                {
                    if (go == null || go.tag != "MainCamera" || !go.activeInHierarchy) continue;
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

        // Width over height of the target, unless set.
        public float aspect
        {
            get { return fixedAspect > 0f ? fixedAspect : pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f; }
            set { fixedAspect = value; }
        }

        /// <summary>
        /// Render does nothing in this stub, unlike Unity, which draws the camera's view into its
        /// target.
        /// </summary>
        public void Render() { }

        public Vector3 ScreenToViewportPoint(Vector3 p)
        {
            return new Vector3(p.x / pixelWidth, p.y / pixelHeight, p.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            // This conversion is always orthographic and ignores the camera's rotation, whatever
            // orthographic holds. Unity instead uses the camera's actual projection and rotation.
            return new Vector3(c.x + (p.x - 0.5f) * 2f * orthographicSize * aspect, c.y + (p.y - 0.5f) * 2f * orthographicSize, c.z + p.z);
        }

        Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / (2f * orthographicSize * aspect) + 0.5f, (p.y - c.y) / (2f * orthographicSize) + 0.5f, p.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(p));
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = WorldToViewportPoint(p);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }
    }
}
