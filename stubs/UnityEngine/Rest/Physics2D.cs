// Stand-in for the Unity engine's 2D physics step (Physics2D): plain integration, joints, overlap tests and their messages.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0f, -9.81f);

        // A touching pair of colliders, kept from step to step for Enter / Stay / Exit.
        class Contact
        {
            public Collider2D a, b;
            public Rigidbody2D rbA, rbB;
            public bool trigger;
            public int stamp;
        }

        struct Key : IEquatable<Key>
        {
            public Collider2D a, b;
            public Key(Collider2D a, Collider2D b) { this.a = a; this.b = b; }
            public bool Equals(Key o) { return ReferenceEquals(a, o.a) && ReferenceEquals(b, o.b); }
            public override bool Equals(object o) { return o is Key && Equals((Key)o); }
            public override int GetHashCode() { return RuntimeHelpers.GetHashCode(a) * 31 + RuntimeHelpers.GetHashCode(b); }
        }

        struct Item
        {
            public Collider2D col;
            public Rigidbody2D rb;
            public bool dynamic;
            public Collider2D.Shape s;
        }

        static readonly Dictionary<Key, Contact> contacts = new Dictionary<Key, Contact>();
        static int stamp;

        static readonly List<Rigidbody2D> bodies = new List<Rigidbody2D>();
        static readonly List<Joint2D> joints = new List<Joint2D>();
        static readonly List<Item> items = new List<Item>();

        public static void Simulate(float dt)
        {
            bodies.Clear(); joints.Clear(); items.Clear();
            var cols = new List<Collider2D>();
            foreach (GameObject go in EngineHost.AllObjects)
            {
                if (go == null || !go.activeInHierarchy) continue;
                foreach (Component comp in go.GetComponents<Component>())
                {
                    var rb = comp as Rigidbody2D;
                    if (rb != null) { if (rb.simulated) bodies.Add(rb); continue; }
                    var j = comp as Joint2D;
                    if (j != null) { if (j.enabled) joints.Add(j); else j.configured = false; continue; }
                    var c = comp as Collider2D;
                    if (c != null && c.enabled) cols.Add(c);
                }
            }

            // Springs push before the velocities are integrated.
            foreach (Joint2D j in joints)
            {
                var sj = j as SpringJoint2D;
                if (sj != null && sj.frequency > 0f) sj.ApplySpring();
            }

            foreach (Rigidbody2D rb in bodies)
            {
                if (!rb.isKinematic)
                {
                    Vector2 acc = gravity * rb.gravityScale;
                    if (rb.mass > 0f) acc = acc + rb.force * (1f / rb.mass);
                    rb.velocity = (rb.velocity + acc * dt) * (1f / (1f + rb.drag * dt));
                    if (rb.torque != 0f)
                    {
                        float inertia = rb.Inertia();
                        if (inertia > 0f) rb.angularVelocity += rb.torque / inertia * Mathf.Rad2Deg * dt;
                    }
                    rb.angularVelocity *= 1f / (1f + rb.angularDrag * dt);
                }
                rb.force = Vector2.zero;
                rb.torque = 0f;
                if (rb.velocity.x != 0f || rb.velocity.y != 0f) rb.Move(rb.velocity * dt);
                if (rb.angularVelocity != 0f) rb.rotation = rb.rotation + rb.angularVelocity * dt;
            }

            // Hinges (and stiff springs) hold their two bodies together.
            for (int it = 0; it < 4; it++)
                foreach (Joint2D j in joints)
                {
                    var sj = j as SpringJoint2D;
                    // Here hinges only pin their anchors together. useLimits and limits are never
                    // read, unlike Unity, which keeps a limited hinge's angle between min and max.
                    if (sj == null || sj.frequency <= 0f) j.Hold();
                }

            // Collide only finds overlaps and sends their messages. Touching non-trigger colliders
            // are never pushed apart or bounced, unlike Unity, which resolves such contacts for
            // dynamic bodies.
            Collide(cols);
        }

        static void Collide(List<Collider2D> cols)
        {
            foreach (Collider2D c in cols)
            {
                Rigidbody2D rb = c.attachedRigidbody;
                if (rb != null && !rb.simulated) continue;
                items.Add(new Item { col = c, rb = rb, dynamic = rb != null && !rb.isKinematic, s = c.GetShape() });
            }
            stamp++;
            var events = new List<KeyValuePair<Contact, int>>();
            for (int i = 0; i < items.Count; i++)
            {
                if (!items[i].dynamic) continue;
                for (int k = 0; k < items.Count; k++)
                {
                    if (k == i || (items[k].dynamic && k < i)) continue;
                    Item p = items[i], q = items[k];
                    if (p.rb != null && ReferenceEquals(p.rb, q.rb)) continue;
                    if (!Collider2D.Overlap(ref p.s, ref q.s)) continue;
                    Contact ct;
                    if (!contacts.TryGetValue(new Key(p.col, q.col), out ct) && !contacts.TryGetValue(new Key(q.col, p.col), out ct))
                    {
                        ct = new Contact { a = p.col, b = q.col, trigger = p.col.isTrigger || q.col.isTrigger };
                        contacts.Add(new Key(p.col, q.col), ct);
                        events.Add(new KeyValuePair<Contact, int>(ct, 0));
                    }
                    else if (ct.stamp != stamp) events.Add(new KeyValuePair<Contact, int>(ct, 1));
                    ct.stamp = stamp;
                    if (ReferenceEquals(ct.a, p.col)) { ct.rbA = p.rb; ct.rbB = q.rb; } else { ct.rbA = q.rb; ct.rbB = p.rb; }
                }
            }
            // Pairs no longer touching (apart, disabled, destroyed or deactivated) exit.
            List<Key> gone = null;
            foreach (var kv in contacts)
                if (kv.Value.stamp != stamp)
                {
                    if (gone == null) gone = new List<Key>();
                    gone.Add(kv.Key);
                    events.Add(new KeyValuePair<Contact, int>(kv.Value, 2));
                }
            if (gone != null) foreach (Key k in gone) contacts.Remove(k);

            foreach (var ev in events)
            {
                Contact ct = ev.Key;
                // A collider that an earlier callback of this step switched off or deactivated gets no further ones.
                if (ev.Value != 2 && !(ct.a.isActiveAndEnabled && ct.b.isActiveAndEnabled)) continue;
                string msg = (ct.trigger ? "OnTrigger" : "OnCollision") + (ev.Value == 0 ? "Enter2D" : ev.Value == 1 ? "Stay2D" : "Exit2D");
                Send(ct.a, ct.rbA, ct.b, ct.rbB, msg, ct.trigger);
                Send(ct.b, ct.rbB, ct.a, ct.rbA, msg, ct.trigger);
            }
        }

        static void Send(Collider2D self, Rigidbody2D selfRb, Collider2D other, Rigidbody2D otherRb, string msg, bool trigger)
        {
            if (self == null) return;
            GameObject g1 = self.gameObject;
            GameObject g2 = selfRb != null ? selfRb.gameObject : null;
            if (ReferenceEquals(g1, g2)) g2 = null;
            object arg = other;
            if (!trigger)
                arg = new Collision2D
                {
                    collider = other, otherCollider = self, rigidbody = otherRb, otherRigidbody = selfRb,
                    relativeVelocity = (otherRb != null ? otherRb.velocity : Vector2.zero) - (selfRb != null ? selfRb.velocity : Vector2.zero)
                };
            if (g1 != null && g1.activeInHierarchy) g1.SendMessage(msg, arg);
            if (g2 != null && g2.activeInHierarchy) g2.SendMessage(msg, arg);
        }
    }

    public enum ForceMode2D { Force = 0, Impulse = 1 }

    public class Rigidbody2D : Component
    {
        public float mass = 1f;
        public float gravityScale = 1f;
        public float drag;
        public float angularDrag = 0.05f;
        public Vector2 velocity;
        // Degrees per second.
        public float angularVelocity;
        public bool simulated = true;
        bool kinematic;
        internal Vector2 force;
        internal float torque;

        // Switching to kinematic stops the body where it is.
        public bool isKinematic
        {
            get { return kinematic; }
            set { if (value && !kinematic) { velocity = Vector2.zero; angularVelocity = 0f; } kinematic = value; }
        }

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        public float rotation
        {
            get { return transform.eulerAngles.z; }
            set { Vector3 e = transform.eulerAngles; transform.eulerAngles = new Vector3(e.x, e.y, value); }
        }

        public void AddForce(Vector2 f, ForceMode2D mode = ForceMode2D.Force)
        {
            if (kinematic || !simulated) return;
            if (mode == ForceMode2D.Impulse) { if (mass > 0f) velocity = velocity + f * (1f / mass); }
            else force = force + f;
        }

        public void AddTorque(float t, ForceMode2D mode = ForceMode2D.Force)
        {
            if (kinematic || !simulated) return;
            if (mode == ForceMode2D.Impulse) { float i = Inertia(); if (i > 0f) angularVelocity += t / i * Mathf.Rad2Deg; }
            else torque += t;
        }

        internal void Move(Vector2 d)
        {
            Vector3 p = transform.position;
            transform.position = new Vector3(p.x + d.x, p.y + d.y, p.z);
        }

        internal float InverseMass { get { return simulated && !kinematic && mass > 0f ? 1f / mass : 0f; } }

        // Rotational inertia from the first enabled collider on the body's own object (none: torque does nothing).
        internal float Inertia()
        {
            // Only the first enabled collider on the body's own object counts, taken about its own
            // centre. Unity instead combines all colliders attached to the body, including those
            // on child objects.
            foreach (Collider2D c in gameObject.GetComponents<Collider2D>())
            {
                if (!c.enabled) continue;
                Collider2D.Shape s = c.GetShape();
                if (s.circle) return 0.5f * mass * s.r * s.r;
                return mass * (4f * s.hx * s.hx + 4f * s.hy * s.hy) / 12f;
            }
            return 0f;
        }
    }

    public class Collision2D
    {
        public Collider2D collider;
        public Collider2D otherCollider;
        public Rigidbody2D rigidbody;
        public Rigidbody2D otherRigidbody;
        public Vector2 relativeVelocity;
        // The other body's object when it has a body, else the other collider's object, as in Unity.
        public GameObject gameObject { get { return rigidbody != null ? rigidbody.gameObject : collider.gameObject; } }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class PhysicsMaterial2D : Object
    {
    }
}
