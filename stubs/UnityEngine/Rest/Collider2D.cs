// Stand-in for the Unity engine's 2D colliders (Collider2D, BoxCollider2D, CircleCollider2D) with world-space overlap tests.
using System;

namespace UnityEngine
{
    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        // The body on this object or the nearest parent.
        public Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody2D rb = t.gameObject.GetComponent<Rigidbody2D>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }

        public Bounds bounds
        {
            get
            {
                Shape s = GetShape();
                return new Bounds(new Vector3(s.c.x, s.c.y, transform.position.z), new Vector3(s.maxX - s.minX, s.maxY - s.minY, 0f));
            }
        }

        // World shape: a circle (c, r) or a box (c, axes u/v, half sizes hx/hy), with its world AABB.
        internal struct Shape
        {
            public bool circle;
            public Vector2 c, u, v;
            public float r, hx, hy;
            public float minX, maxX, minY, maxY;
        }

        internal abstract Shape GetShape();

        internal Vector2 WorldCenter() { return transform.TransformPoint(new Vector3(offset.x, offset.y, 0f)); }

        internal static bool Overlap(ref Shape p, ref Shape q)
        {
            if (p.maxX < q.minX || q.maxX < p.minX || p.maxY < q.minY || q.maxY < p.minY) return false;
            if (p.circle && q.circle)
            {
                Vector2 d = p.c - q.c;
                float rr = p.r + q.r;
                return d.x * d.x + d.y * d.y < rr * rr;
            }
            if (p.circle) return CircleBox(ref p, ref q);
            if (q.circle) return CircleBox(ref q, ref p);
            Vector2 cd = q.c - p.c;
            return OverlapOn(cd, p.u, ref p, ref q) && OverlapOn(cd, p.v, ref p, ref q)
                && OverlapOn(cd, q.u, ref p, ref q) && OverlapOn(cd, q.v, ref p, ref q);
        }

        // True when the projections on axis n overlap.
        static bool OverlapOn(Vector2 cd, Vector2 n, ref Shape p, ref Shape q)
        {
            float rp = p.hx * Math.Abs(Dot(p.u, n)) + p.hy * Math.Abs(Dot(p.v, n));
            float rq = q.hx * Math.Abs(Dot(q.u, n)) + q.hy * Math.Abs(Dot(q.v, n));
            return Math.Abs(Dot(cd, n)) < rp + rq;
        }

        static float Dot(Vector2 a, Vector2 b) { return a.x * b.x + a.y * b.y; }

        static bool CircleBox(ref Shape c, ref Shape b)
        {
            Vector2 d = c.c - b.c;
            float lx = Dot(d, b.u), ly = Dot(d, b.v);
            float ex = lx - Mathf.Clamp(lx, -b.hx, b.hx), ey = ly - Mathf.Clamp(ly, -b.hy, b.hy);
            return ex * ex + ey * ey < c.r * c.r;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);

        internal override Shape GetShape()
        {
            Vector3 ls = transform.lossyScale;
            float a = transform.eulerAngles.z * (float)(Math.PI / 180.0);
            var s = new Shape { c = WorldCenter(), u = new Vector2((float)Math.Cos(a), (float)Math.Sin(a)) };
            s.v = new Vector2(-s.u.y, s.u.x);
            s.hx = Math.Abs(size.x * ls.x) * 0.5f;
            s.hy = Math.Abs(size.y * ls.y) * 0.5f;
            float ex = Math.Abs(s.u.x) * s.hx + Math.Abs(s.v.x) * s.hy;
            float ey = Math.Abs(s.u.y) * s.hx + Math.Abs(s.v.y) * s.hy;
            s.minX = s.c.x - ex; s.maxX = s.c.x + ex; s.minY = s.c.y - ey; s.maxY = s.c.y + ey;
            return s;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override Shape GetShape()
        {
            Vector3 ls = transform.lossyScale;
            var s = new Shape { circle = true, c = WorldCenter(), r = radius * Math.Max(Math.Abs(ls.x), Math.Abs(ls.y)) };
            s.minX = s.c.x - s.r; s.maxX = s.c.x + s.r; s.minY = s.c.y - s.r; s.maxY = s.c.y + s.r;
            return s;
        }
    }
}
