// Stand-in for the Unity engine's 2D joints (Joint2D, AnchoredJoint2D, HingeJoint2D, SpringJoint2D): plain holding and springs.
using System;

namespace UnityEngine
{
    [RequireComponent(typeof(Rigidbody2D))]
    public abstract class Joint2D : Behaviour
    {
        Rigidbody2D connected;
        internal bool configured;

        public Rigidbody2D connectedBody
        {
            get { return connected; }
            set { connected = value; configured = false; }
        }

        // World points of the anchors on the own body and on the connected body (or the world).
        internal virtual Vector2 OwnAnchor(Rigidbody2D a) { return a.position; }
        internal virtual Vector2 OtherAnchor() { return connected != null ? connected.position : Vector2.zero; }
        internal virtual void Configure(Rigidbody2D a) { }

        // The own body and the other body when the joint can act this step.
        internal bool Bodies(out Rigidbody2D a, out Rigidbody2D b)
        {
            a = gameObject.GetComponent<Rigidbody2D>();
            b = connected;
            if (a == null || !a.simulated) return false;
            if (!ReferenceEquals(b, null) && (b == null || !b.simulated || !b.gameObject.activeInHierarchy)) return false;
            if (!configured) { Configure(a); configured = true; }
            return true;
        }

        // Moves the two bodies (by their inverse masses) so the anchors meet and share one velocity.
        internal virtual void Hold()
        {
            Rigidbody2D a, b;
            if (!Bodies(out a, out b)) return;
            float ia = a.InverseMass, ib = b != null ? b.InverseMass : 0f;
            if (ia + ib <= 0f) return;
            float wa = ia / (ia + ib), wb = ib / (ia + ib);
            Vector2 d = OtherAnchor() - OwnAnchor(a);
            a.Move(d * wa);
            Vector2 vb = b != null ? b.velocity : Vector2.zero;
            Vector2 rel = vb - a.velocity;
            a.velocity = a.velocity + rel * wa;
            if (b != null && wb > 0f)
            {
                b.Move(d * -wb);
                b.velocity = b.velocity - rel * wb;
            }
        }
    }

    public abstract class AnchoredJoint2D : Joint2D
    {
        public Vector2 anchor;
        // In the connected body's space, or a world point when there is no connected body.
        public Vector2 connectedAnchor;
        public bool autoConfigureConnectedAnchor = true;

        internal override Vector2 OwnAnchor(Rigidbody2D a) { return a.transform.TransformPoint(new Vector3(anchor.x, anchor.y, 0f)); }

        internal override Vector2 OtherAnchor()
        {
            Rigidbody2D b = connectedBody;
            if (b == null) return connectedAnchor;
            return b.transform.TransformPoint(new Vector3(connectedAnchor.x, connectedAnchor.y, 0f));
        }

        // As in Unity, the connected anchor is taken where the own anchor is when the joint starts.
        internal override void Configure(Rigidbody2D a)
        {
            if (!autoConfigureConnectedAnchor) return;
            Vector2 p = OwnAnchor(a);
            Rigidbody2D b = connectedBody;
            connectedAnchor = b != null ? (Vector2)b.transform.InverseTransformPoint(new Vector3(p.x, p.y, 0f)) : p;
        }
    }

    public struct JointAngleLimits2D
    {
        public float min;
        public float max;
    }

    public class HingeJoint2D : AnchoredJoint2D
    {
        public bool useLimits;
        public JointAngleLimits2D limits;
    }

    // frequency > 0: a damped spring towards distance; frequency 0: a stiff rod of that length.
    public class SpringJoint2D : AnchoredJoint2D
    {
        public float distance = 1f;
        public float frequency = 10f;
        public float dampingRatio;
        public bool autoConfigureDistance = true;

        public SpringJoint2D() { autoConfigureConnectedAnchor = false; }

        internal override void Configure(Rigidbody2D a)
        {
            base.Configure(a);
            if (autoConfigureDistance) distance = Length(OtherAnchor() - OwnAnchor(a));
        }

        static float Length(Vector2 v) { return (float)Math.Sqrt(v.x * v.x + v.y * v.y); }

        internal void ApplySpring()
        {
            Rigidbody2D a, b;
            if (!Bodies(out a, out b)) return;
            float ia = a.InverseMass, ib = b != null ? b.InverseMass : 0f;
            if (ia + ib <= 0f) return;
            Vector2 d = OwnAnchor(a) - OtherAnchor();
            float len = Length(d);
            if (len < 1e-6f) return;
            Vector2 n = d * (1f / len);
            Vector2 vrel = a.velocity - (b != null ? b.velocity : Vector2.zero);
            float w = 2f * (float)Math.PI * frequency;
            float m = 1f / (ia + ib);
            float f = -m * (w * w * (len - distance) + 2f * dampingRatio * w * (vrel.x * n.x + vrel.y * n.y));
            a.force = a.force + n * f;
            if (b != null && ib > 0f) b.force = b.force - n * f;
        }

        // Stiff rod: only the distance along the line is held.
        internal override void Hold()
        {
            Rigidbody2D a, b;
            if (!Bodies(out a, out b)) return;
            float ia = a.InverseMass, ib = b != null ? b.InverseMass : 0f;
            if (ia + ib <= 0f) return;
            float wa = ia / (ia + ib), wb = ib / (ia + ib);
            Vector2 d = OwnAnchor(a) - OtherAnchor();
            float len = Length(d);
            if (len < 1e-6f) return;
            Vector2 n = d * (1f / len);
            float err = len - distance;
            Vector2 vb = b != null ? b.velocity : Vector2.zero;
            Vector2 rel = n * ((a.velocity.x - vb.x) * n.x + (a.velocity.y - vb.y) * n.y);
            a.Move(n * (-err * wa));
            a.velocity = a.velocity - rel * wa;
            if (b != null && wb > 0f)
            {
                b.Move(n * (err * wb));
                b.velocity = b.velocity + rel * wb;
            }
        }
    }
}
