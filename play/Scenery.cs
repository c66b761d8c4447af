// The level art that GroundAndSky lays out by its width: each theme's ground tile and mountain strips, as sprites of
// their size (the rest of the art stays a blank placeholder).
using UnityEngine;

public static class Scenery
{
	public static void RegisterAll()
	{
		string[] grounds = { "l1_ground_1", "l2_ground_1", "l3_ground_1", "l4_ground_1", "l5_ground_1" };
		string[] mountains = { "l1_bg_1", "l1_bg_2", "l1_bg_3", "l1_bg_2alt", "l1_bg_3alt", "l2_bg_1", "l2_bg_2", "l2_bg_3",
			"l3_bg_1", "l3_bg_2", "l4_bg_1", "l5_bg_1" };
		foreach (string n in grounds) Register(n, 2048, 512);
		foreach (string n in mountains) Register(n, 3072, 1024);
	}

	static void Register(string name, int width, int height)
	{
		Sprite s = Sprite.Create(new Texture2D(width, height, TextureFormat.RGBA32, false), new Rect(0f, 0f, width, height), new Vector2(0.5f, 0.5f));
		s.name = name;
		Resources.Register("sprites/bgitems/" + name, s);
	}
}
