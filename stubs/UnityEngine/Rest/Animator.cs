// Stand-in for the Unity engine's Animator and RuntimeAnimatorController: keeps the state last played and the parameters set, and plays its default state when switched on.
using System.Collections.Generic;

namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public float speed = 1f;
        // The state name last given to Play, and the normalized time it was started at.
        public string CurrentState;
        public float CurrentNormalizedTime;
        // The controller's default state, played from its start each time the animator is switched on (null: none).
        public string DefaultState;
        // Parameters by name (lists, so that a copied Animator gets its own).
        List<string> names = new List<string>();
        List<object> values = new List<object>();
        // Called by Play after the state is set, so the host can run the clip's events (no clips exist here).
        public static System.Action<Animator, string> StatePlayed;

        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            CurrentState = stateName;
            CurrentNormalizedTime = normalizedTime;
            if (StatePlayed != null) StatePlayed(this, stateName);
        }

        void Set(string name, object value)
        {
            int i = names.IndexOf(name);
            if (i < 0) { names.Add(name); values.Add(value); } else values[i] = value;
        }

        object Get(string name)
        {
            int i = names.IndexOf(name);
            return i < 0 ? null : values[i];
        }

        public void SetBool(string name, bool value) { Set(name, value); }
        public void SetFloat(string name, float value) { Set(name, value); }
        public float GetFloat(string name) { object v = Get(name); return v is float ? (float)v : 0f; }
    }
}
