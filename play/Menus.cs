// The shop menus the game-over window loads by path: the launcher shop (Shop with its cannonScroller carousel, the
// shopper guy, the buy button and the locked-shop window) and the character shop (characterShop with its charScroller).
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder below hands Make.Prefab the root's components and a lambda that wires the children,
/// and RegisterAll stores the finished prefab under its Resources path.
/// </summary>
public static class Menus
{
	// The carousel order: the purchase chain (item IDs, see cannonScroller.Progressional_Locks).
	public static readonly int[] CannonOrder = { 5, 4, 3, 2, 0, 6, 1, 8, 9, 7 };
	/// <summary>
	/// Local x step between neighbouring carousel items: the item at index 3 sits at 3 * 132 = 396.
	/// </summary>
	const float Spacing = 132f;

	public static void RegisterAll()
	{
		Resources.Register("menus/shop (delete this from scene)", Shop());
		Resources.Register("menus/charshop", CharShop());
	}

	static GameObject Shop()
	{
		// Make.Prefab runs this lambda before Make.Fill, so the fields set here keep their values
		// and only the ones left null or empty get blanks.
		return Make.Prefab("shop (delete this from scene)", root =>
		{
			Shop shop = root.GetComponent<Shop>();
			shop.titletxt = Make.Child<Text>(root, "title");
			shop.shopperGuyGroup = Make.Obj("shopper guy", root, typeof(RectTransform), typeof(Shopper_Guy_Script));
			shop.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().face_animator = Make.Child<Animator>(shop.shopperGuyGroup, "face");

			GameObject buy = Make.Obj("buy button", root, typeof(Image), typeof(Button), typeof(Animator));
			shop.newBuyBtn = buy;
			shop.buy_txt_drawn_english = Make.Child<Image>(buy, "buy drawn english");
			shop.buyTranslation = Make.Obj("buy text", buy, typeof(Text), typeof(Outline));
			// Make.Obj already added one Outline, so this second one makes GetComponents return
			// two outlines for the buy text.
			shop.buyTranslation.AddComponent<Outline>();
			shop.buyTranslation_outlines = shop.buyTranslation.GetComponents<Outline>();
			// Three sprites in the order buy, equip, equipped.
			shop.buy_equip_equipped_sprites_english = new Sprite[] {
				new Sprite { name = "buy english" }, new Sprite { name = "equip english" }, new Sprite { name = "equipped english" } };

			// The carousel: a canvas holding the moving row of buttons, and the center mark they snap to.
			GameObject canvas = Make.Obj("carousel canvas", root, typeof(RectTransform), typeof(Canvas));
			cannonScroller cs = Make.Obj("cannonScroller", canvas, typeof(RectTransform), typeof(cannonScroller)).GetComponent<cannonScroller>();
			cs.shopref = shop;
			cs.buyBtn = buy;
			cs.holderMover = (RectTransform)Make.Obj("holder mover", canvas, typeof(RectTransform)).transform;
			cs.center = (RectTransform)Make.Obj("center", canvas, typeof(RectTransform)).transform;
			// One button per purchase-chain entry, so the array length follows CannonOrder (10
			// items).
			cs.bttns = new GameObject[CannonOrder.Length];
			for (int i = 0; i < CannonOrder.Length; i++)
			{
				GameObject b = Make.Obj("cannon item " + CannonOrder[i], cs.holderMover.gameObject, typeof(RectTransform), typeof(ID), typeof(ChildsMany));
				b.transform.localPosition = new Vector3(i * Spacing, 0f, 0f);
				b.transform.localScale = Vector3.one * 0.9254803f;
				// IDnum carries the item ID, not the carousel index: the item at index 0 has ID 5
				// and the one at index 4 has ID 0.
				b.GetComponent<ID>().IDnum = CannonOrder[i];
				// Three children, in the order icon, stand, price canvas.
				b.GetComponent<ChildsMany>().child = new GameObject[] {
					Make.Obj("icon", b, typeof(SpriteRenderer)), Make.Obj("stand", b, typeof(SpriteRenderer)), Make.Obj("price canvas", b, typeof(Canvas)) };
				cs.bttns[i] = b;
			}
			// The selector is parented to the holder mover, so it moves with the row of buttons.
			shop.selectorCannons = Make.Obj("selector", cs.holderMover.gameObject, typeof(SpriteRenderer));
			shop.cannonScrollerRef = cs;

			// Opened by its button in the shop (inactive until then).
			Make.Obj("locked shop window", root, typeof(RectTransform), typeof(Locked_Shop_Window)).SetActive(false);
		}, typeof(RectTransform), typeof(Shop), typeof(AudioSource));
	}

	static GameObject CharShop()
	{
		return Make.Prefab("charshop", root =>
		{
			GameObject canvas = Make.Obj("carousel canvas", root, typeof(RectTransform), typeof(Canvas));
			charScroller cs = Make.Obj("charScroller", canvas, typeof(RectTransform), typeof(charScroller)).GetComponent<charScroller>();
			cs.holderMover = (RectTransform)Make.Obj("holder mover", canvas, typeof(RectTransform)).transform;
			cs.center = (RectTransform)Make.Obj("center", canvas, typeof(RectTransform)).transform;
			// Twenty character items; unlike the launcher row, each IDnum equals its index.
			cs.bttns = new GameObject[20];
			for (int i = 0; i < cs.bttns.Length; i++)
			{
				cs.bttns[i] = Make.Obj("character item " + i, cs.holderMover.gameObject, typeof(RectTransform), typeof(ID));
				cs.bttns[i].transform.localPosition = new Vector3(i * Spacing, 0f, 0f);
				cs.bttns[i].GetComponent<ID>().IDnum = i;
			}
			// The characterShop component comes from the Prefab call's component list, so
			// GetComponent finds it on the root.
			root.GetComponent<characterShop>().charScrollerScriptRef = cs;
		}, typeof(RectTransform), typeof(characterShop));
	}
}
