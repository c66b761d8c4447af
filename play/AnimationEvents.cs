// The animation events of the clips the scripts Play: no clips exist here, so when a state is played the start calls
// the clip's event methods on the animator's object at their times, in scaled time, as the clip would, and swings the
// power bars that the launchers read. Clip lengths and event times are scene data; the ones below are plausible picks.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class AnimationEvents
{
	class Clip
	{
		public float Length;
		public bool Loop;
		// Normalized time of each event, and the method it calls.
		public float[] At;
		public string[] Method;
	}

	static readonly Dictionary<string, Clip> Clips = new Dictionary<string, Clip>();
	// The power bars' clips: the length of one swing of the bar's mask from 0 to 100 high and back.
	static readonly Dictionary<string, float> Swings = new Dictionary<string, float>();
	// Each Play restarts the clip: a clip still running from an earlier Play stops.
	static readonly Dictionary<Animator, int> Plays = new Dictionary<Animator, int>(ReferenceEqualityComparer.Instance);

	static void Add(string state, float length, bool loop, float[] at, string[] method)
	{
		Clips[state] = new Clip { Length = length, Loop = loop, At = at, Method = method };
	}

	public static void Register()
	{
		Clips.Clear();
		Plays.Clear();
		// The saw (enemy_10) rises and slams down over and over: the swoosh on the way down, then the landing, which
		// kills a character caught under it (its teeth collider is off) or just thuds.
		Add("enemy_10Animation", 1.5f, true, new[] { 0.7f, 0.85f }, new[] { "playFastFlySound", "checkIfEaten" });
		// The whale (enemy_24) holds a swallowed character while its bar swings, then spits it out at the bar's height.
		Add("enemy_24Animation", 3f, false, new[] { 1f }, new[] { "auto_spit_out" });
		// A collected pickup flies off under the camera, then goes back under the pools.
		Add("cashbagCollectedAnimation", 1f, false, new[] { 1f }, new[] { "ChangeParent" });
		// A cannon's shot: at its end the animator is switched off so it stops overriding the turret.
		foreach (string state in new[] { "cannon2ShootAnimation", "cannon4ShootAnimation", "cannon6ShootAnimation",
			"cannon8ShootAnimation", "cannon9ShootAnimation", "cannon10ShootAnimation" })
			Add(state, 0.5f, false, new[] { 1f }, new[] { "DisableAnimatorFromFinishedShootingAnimation" });
		Swings.Clear();
		foreach (string state in new[] { "cannon1BarAnimation", "cannon2BarAnimation", "cannon4BarAnimation" }) Swings[state] = 1.2f;
		foreach (string state in new[] { "cannon6BarAnimation", "cannon7BarAnimation", "whalecannonAnimation" }) Swings[state] = 1f;
		foreach (string state in new[] { "cannon8BarAnimation", "cannon9BarAnimation", "cannon10BarAnimation" }) Swings[state] = 0.8f;
		Animator.StatePlayed = Played;
	}

	static void Played(Animator a, string state)
	{
		int n;
		Plays.TryGetValue(a, out n);
		Plays[a] = ++n;
		float swing;
		if (Swings.TryGetValue(state, out swing))
		{
			// The bar has no script of its own: its clip runs with the launcher's.
			MonoBehaviour owner = null;
			for (Transform t = a.transform; t != null && owner == null; t = t.parent) owner = t.GetComponent<MonoBehaviour>();
			if (owner != null) owner.StartCoroutine(Swing(a, n, swing));
			return;
		}
		Clip clip;
		if (!Clips.TryGetValue(state, out clip)) return;
		// The clip runs with its object: a coroutine on a script beside the animator stops when the object goes inactive.
		MonoBehaviour host = a.GetComponent<MonoBehaviour>();
		if (host != null) host.StartCoroutine(Run(a, n, clip));
	}

	static IEnumerator Run(Animator a, int play, Clip clip)
	{
		float t = a.CurrentNormalizedTime;
		while (true)
		{
			yield return null;
			// Replayed, destroyed or switched off (a disabled animator drops its state).
			if (a == null || Plays[a] != play || !a.enabled) yield break;
			float prev = t;
			t += Time.deltaTime * a.speed / clip.Length;
			for (int i = 0; i < clip.At.Length; i++)
			{
				bool crossed = clip.Loop ? System.Math.Floor(prev - clip.At[i]) < System.Math.Floor(t - clip.At[i]) : prev < clip.At[i] && t >= clip.At[i];
				if (crossed) a.gameObject.SendMessage(clip.Method[i], null, SendMessageOptions.DontRequireReceiver);
			}
			if (!clip.Loop && t >= 1f) yield break;
		}
	}

	// The bar's first child is the mask whose height the launcher reads. A switched-off or hidden animator leaves the
	// bar where it stopped and plays the clip from its start when it runs again.
	static IEnumerator Swing(Animator a, int play, float length)
	{
		RectTransform mask = (RectTransform)a.transform.GetChild(0);
		float t = 0f;
		while (a != null && Plays[a] == play)
		{
			if (!a.enabled || !a.gameObject.activeInHierarchy) t = 0f;
			else
			{
				mask.sizeDelta = new Vector2(mask.sizeDelta.x, 100f * (1f - Mathf.Abs(1f - 2f * (t / length % 1f))));
				t += Time.deltaTime * a.speed;
			}
			yield return null;
		}
	}
}
