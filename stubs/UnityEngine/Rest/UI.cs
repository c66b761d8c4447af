// Stand-in for the Unity engine's uGUI (UIBehaviour, Graphic, Text, Image, Button, old-style BaseVertexEffect, Shadow, Outline): plain holders.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }
    public enum VerticalWrapMode { Truncate = 0, Overflow = 1 }
    public enum HorizontalWrapMode { Wrap = 0, Overflow = 1 }

    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector2 uv0;
    }
}

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        public Color color = Color.white;
        /// <summary>
        /// A plain field that stays null when unset, unlike Unity, whose material getter falls back
        /// to the graphic's default material.
        /// </summary>
        public Material material;
        public bool raycastTarget = true;
        // Set by SetVerticesDirty: the mesh would be rebuilt (nothing is drawn here).
        public bool verticesDirty;

        public virtual void SetVerticesDirty() { verticesDirty = true; }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        public string text = "";
        public Font font;
        public int fontSize = 14;
        public float lineSpacing = 1f;
        public TextAnchor alignment = TextAnchor.UpperLeft;
        public VerticalWrapMode verticalOverflow = VerticalWrapMode.Truncate;
        public HorizontalWrapMode horizontalOverflow = HorizontalWrapMode.Wrap;
        public bool resizeTextForBestFit;
        public int resizeTextMinSize = 10;
        public int resizeTextMaxSize = 40;
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite;
        float fill = 1f;

        // Kept between 0 and 1, as in Unity.
        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp(value, 0f, 1f); }
        }
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
    }

    /// <summary>
    /// No onClick event here, unlike Unity's Button, so a click cannot be listened for through this
    /// stub.
    /// </summary>
    public class Button : Selectable
    {
    }

    // The Unity 5.1 shape: a UIBehaviour that edits the vertices of the Graphic on its object.
    public abstract class BaseVertexEffect : UIBehaviour
    {
        protected Graphic graphic { get { return GetComponent<Graphic>(); } }

        public abstract void ModifyVertices(List<UIVertex> verts);
    }

    // Puts a copy of the vertices, moved by effectDistance and coloured effectColor, under the originals.
    public class Shadow : BaseVertexEffect
    {
        public Color effectColor = new Color(0f, 0f, 0f, 0.5f);
        public Vector2 effectDistance = new Vector2(1f, -1f);
        public bool useGraphicAlpha = true;

        public override void ModifyVertices(List<UIVertex> verts)
        {
            if (!IsActive()) return;
            verts.InsertRange(0, Copies(verts, effectDistance.x, effectDistance.y));
        }

        protected List<UIVertex> Copies(List<UIVertex> verts, float x, float y)
        {
            var list = new List<UIVertex>(verts.Count);
            foreach (UIVertex v in verts)
            {
                UIVertex s = v;
                s.position = new Vector3(v.position.x + x, v.position.y + y, v.position.z);
                Color32 c = effectColor;
                if (useGraphicAlpha) c.a = (byte)(c.a * v.color.a / 255);
                s.color = c;
                list.Add(s);
            }
            return list;
        }
    }

    // Four shadow copies, one towards each diagonal.
    public class Outline : Shadow
    {
        public override void ModifyVertices(List<UIVertex> verts)
        {
            if (!IsActive()) return;
            float x = effectDistance.x, y = effectDistance.y;
            var all = new List<UIVertex>();
            all.AddRange(Copies(verts, x, y));
            all.AddRange(Copies(verts, x, -y));
            all.AddRange(Copies(verts, -x, y));
            all.AddRange(Copies(verts, -x, -y));
            verts.InsertRange(0, all);
        }
    }
}
