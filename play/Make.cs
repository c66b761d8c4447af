// Helpers that build GameObjects in code, and the pass that gives every inspector field the value a loaded scene would have.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Make
{
	static readonly Assembly Engine = typeof(GameObject).Assembly;

	// A new object under parent; UI components (or RectTransform in comps) give it a RectTransform.
	public static GameObject Obj(string name, GameObject parent, params Type[] comps)
	{
		bool ui = false;
		foreach (Type t in comps) if (IsUI(t)) ui = true;
		GameObject go = ui ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		foreach (Type t in comps) if (!typeof(Transform).IsAssignableFrom(t)) go.AddComponent(t);
		return go;
	}

	// A scene root, inactive until Scene.Build wakes it (so fields are set before Awake, as in a loaded scene).
	public static GameObject Root(string name, params Type[] comps)
	{
		GameObject go = Array.IndexOf(comps, typeof(RectTransform)) >= 0 ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
		go.SetActive(false);
		foreach (Type t in comps) if (!typeof(Transform).IsAssignableFrom(t)) go.AddComponent(t);
		return go;
	}

	// A prefab asset (outside the scene); built by the action, then the blank fields are filled.
	public static GameObject Prefab(string name, Action<GameObject> build, params Type[] comps)
	{
		bool was = EngineHost.PrefabMode;
		EngineHost.PrefabMode = true;
		try
		{
			GameObject go = Obj(name, null, comps);
			if (build != null) build(go);
			Fill(go);
			return go;
		}
		finally { EngineHost.PrefabMode = was; }
	}

	public static T Child<T>(GameObject parent, string name) where T : Component
	{
		return Obj(name, parent, typeof(T)).GetComponent<T>();
	}

	static bool IsUI(Type t)
	{
		return t == typeof(RectTransform) || typeof(Graphic).IsAssignableFrom(t) || typeof(Selectable).IsAssignableFrom(t)
			|| typeof(Canvas).IsAssignableFrom(t) || t == typeof(TMPro.TextMeshProUGUI);
	}

	// ---- the inspector pass ----

	// Fields a designer leaves empty: scripts assign them at run time or test them for null.
	static readonly HashSet<string> LeftEmpty = new HashSet<string> {
		"objectToFollow", "cannonObj", "tapobj", "tut_window", "shop_fab", "ground_closest_to_unit",
		"arrowToUnitJoint", "unit", "GameLevelControllerRef", "clickCircle@UnitScript", "blood_particles_pool@UnitScript",
		"random_spiked_characters", "cloudSprites", "treesAndBushesSprites", "treesAndBushes_sr", "MOUNTAINS_sr",
		"ground1_sr", "ground2_sr", "ground3_sr", "special_cloud_sr", "shootBloodExplosion_sr", "CameraFollowRef@CannonScript",
		"CameraFollowRef@Cannon_10Script", "CameraFollowRef@cannon_7Script", "anim@CannonScript", "anim@Cannon_10Script", "anim@cannon_7Script",
		"flySoundSource", "unit_soundsource", "guns_soundsource", "jetpack_soundsource", "voices_soundsource",
		"guiSoundSource", "pauseGameSoundSource", "tmp_audioclip", "eventReceiver", "lr@UnitScript",
		// The character's voice arrays mirror the voice files AudioController loads for it: none for the first one.
		"voice_sounds", "launch_char_sound", "die_char_sound", "recovery_voice_sound"
	};
	static readonly Regex EnemySlot = new Regex(@"^enemy_\d+$");

	// Fields whose objects the scripts reach through .parent.parent(.parent): their blanks sit three holders deep,
	// the nearest holder carrying an Animator.
	static readonly HashSet<string> Deep = new HashSet<string> {
		"goodieIcon1", "goodieIcon2", "goodieIcon3", "goodieIcon4", "gunImage", "gunImageHolder", "nuke_anim",
		"activate_your_free_cash_boost_txt", "youve_collected_first_100_shells_txt", "shells_reward_num",
		"ad_button", "specialoffer_button"
	};

	// Prefab-valued fields: their blank is an asset, not a scene object.
	static bool IsPrefabField(string name)
	{
		return name.EndsWith("fab") || name.EndsWith("Fab") || name.EndsWith("Prefab") || name == "plus_cash_gui"
			|| name == "simple_window_with_text" || name == "tap_for_shoot_tutorial";
	}

	const int ArraySize = 4;

	// Gives every serialized field of the game's scripts under root what a loaded scene gives it: empty lists and
	// arrays and "" instead of null, and a blank object, component or asset for each unset engine reference.
	public static void Fill(GameObject root)
	{
		foreach (MonoBehaviour mb in root.GetComponentsInChildren<MonoBehaviour>(true))
			if (mb.GetType().Assembly != Engine) FillObject(mb, mb.gameObject, mb.GetType().Name);
	}

	static void FillObject(object target, GameObject owner, string className)
	{
		for (Type t = target.GetType(); t != null && t.Assembly != Engine && t != typeof(object); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
				if (f.IsInitOnly || f.GetCustomAttribute<NonSerializedAttribute>() != null) continue;
				FillField(target, f, owner, className);
			}
	}

	static void FillField(object target, FieldInfo f, GameObject owner, string className)
	{
		Type ft = f.FieldType;
		object value = f.GetValue(target);
		bool hidden = f.GetCustomAttribute<HideInInspector>() != null;
		bool empty = LeftEmpty.Contains(f.Name) || LeftEmpty.Contains(f.Name + "@" + className)
			|| ((ft == typeof(GameObject) || ft == typeof(GameObject[])) && EnemySlot.IsMatch(f.Name));

		if (ft == typeof(string)) { if (value == null) f.SetValue(target, ""); return; }

		if (ft.IsArray)
		{
			Type et = ft.GetElementType();
			Array arr = (Array)value;
			if (arr == null) { arr = Array.CreateInstance(et, 0); f.SetValue(target, arr); }
			if (arr.Length == 0 && !hidden && !empty && Fillable(et))
			{
				arr = Array.CreateInstance(et, ArraySize);
				for (int i = 0; i < arr.Length; i++) arr.SetValue(Blank(et, f.Name + "_" + i, owner, f.Name), i);
				f.SetValue(target, arr);
			}
			return;
		}
		if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
		{
			Type et = ft.GetGenericArguments()[0];
			IList list = (IList)value;
			if (list == null) { list = (IList)Activator.CreateInstance(ft); f.SetValue(target, list); }
			if (list.Count == 0 && !hidden && !empty && Fillable(et))
				for (int i = 0; i < ArraySize; i++) list.Add(Blank(et, f.Name + "_" + i, owner, f.Name));
			return;
		}
		if (typeof(UnityEngine.Object).IsAssignableFrom(ft))
		{
			if ((UnityEngine.Object)value != null || empty || !Fillable(ft)) return;
			bool asset = !typeof(Component).IsAssignableFrom(ft) && ft != typeof(GameObject);
			if (hidden && !asset) return;
			f.SetValue(target, Blank(ft, f.Name, owner, f.Name));
			return;
		}
		// A [Serializable] class of the game is never null in a loaded scene.
		if (value == null && ft.IsClass && !ft.IsAbstract && ft.Assembly != Engine && ft.GetCustomAttribute<SerializableAttribute>() != null
			&& ft.GetConstructor(Type.EmptyTypes) != null)
			f.SetValue(target, Activator.CreateInstance(ft));
	}

	// Engine objects only (the game's own scripts are wired by hand); no physics bodies or colliders (they would
	// take part in the simulation); no abstract types.
	static bool Fillable(Type t)
	{
		if (t.Assembly != Engine || !typeof(UnityEngine.Object).IsAssignableFrom(t) || t.IsAbstract) return false;
		if (typeof(Collider2D).IsAssignableFrom(t) || typeof(Rigidbody2D).IsAssignableFrom(t) || typeof(Joint2D).IsAssignableFrom(t)) return false;
		if (typeof(MonoBehaviour).IsAssignableFrom(t) && !IsUI(t)) return false;
		if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)) return true;
		return t.GetConstructor(Type.EmptyTypes) != null;
	}

	// A blank value of type t for the field: an asset, a child object (with the usual parts of one), or a component on it.
	static object Blank(Type t, string name, GameObject owner, string field)
	{
		if (t != typeof(GameObject) && !typeof(Component).IsAssignableFrom(t))
		{
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(t);
			asset.name = name;
			return asset;
		}
		bool ui = owner.transform is RectTransform || IsUI(t);
		GameObject go;
		if (t == typeof(GameObject) && IsPrefabField(field))
			return Prefab(name, null, typeof(SpriteRenderer), typeof(Animator), typeof(AudioSource));
		GameObject parent = owner;
		if (Deep.Contains(field))
		{
			parent = Obj(name + " (panel)", owner, ui ? typeof(RectTransform) : typeof(Transform));
			parent = Obj(name + " (bar)", parent, ui ? typeof(RectTransform) : typeof(Transform));
			parent = Obj(name + " (slot)", parent, typeof(Animator));
		}
		if (t == typeof(GameObject))
			return ui ? Obj(name, parent, typeof(Image), typeof(Animator)) : Obj(name, parent, typeof(SpriteRenderer), typeof(Animator), typeof(AudioSource));
		if (t == typeof(Transform)) return Obj(name, parent).transform;
		if (t == typeof(RectTransform)) return Obj(name, parent, typeof(RectTransform)).transform;
		go = Obj(name, parent, t);
		// A sprite or an animated thing carries the usual parts of one: a sprite, an animator, a sound.
		if (typeof(Renderer).IsAssignableFrom(t) || t == typeof(Animator))
		{
			if (go.GetComponent<SpriteRenderer>() == null && go.GetComponent<Renderer>() == null) go.AddComponent<SpriteRenderer>();
			if (go.GetComponent<Animator>() == null) go.AddComponent<Animator>();
			go.AddComponent<AudioSource>();
		}
		return go.GetComponent(t);
	}
}
