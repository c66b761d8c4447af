/*
 * Drives a horizontally scrolling cannon shop. Each frame, Update finds the button nearest the
 * center object, eases the holder so that button sits at the center (unless a drag is in
 * progress), zooms the selected button and shrinks the others. When the selected button's item ID
 * changes, it rebuilds that item's caption through UpdateDescriptions and Desciption_Generator,
 * then restyles the shop's buy button as buy, equip, equipped or unavailable. Ownership flags,
 * prices, gold and materials all come from GameInfoController.control, while item IDs come from
 * each button's ID component, so a position in bttns and an item ID are separate numberings. Start
 * must run before Update because it allocates distance, cannonPrice and cannonName; the shop calls
 * StartOnOpen when it opens, and StartDrag and EndDrag bracket user drags.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Every button in bttns needs both an ID and a ChildsMany component, and its child[0] needs a
/// SpriteRenderer, because the methods below read them without null checks.
/// </summary>
public class cannonScroller : MonoBehaviour
{
    public Shop shopref;                                                     //////////// reference to shop script
    public GameObject buyBtn;                                                //////////// reference to buy btn
    /// <summary>
    /// Holds the item ID (not the bttns index) last handled by Update's change block.
    /// StartOneFrameDelay sets it to -1 so that no real ID matches and the caption and buy button
    /// are rebuilt on the next frame.
    /// </summary>
    public int prevSelectedID = 0;                                            //////////// ID from prev selected item
    /// <summary>
    /// Indexed by item ID, like GameInfoController.control.boughtCannon; Start replaces any
    /// Inspector values with the prices from GameInfoController.
    /// </summary>
    public int[] cannonPrice;                                                //////////// cannons price
    /// <summary>
    /// Indexed by item ID and filled by Desciption_Generator; an entry stays null until that ID has
    /// been described once.
    /// </summary>
    public string[] cannonName;                                              //////////// cannons names
    public RectTransform holderMover;                                        //////////// holder rect for mover object
    public GameObject[] bttns;                                               //////////// buttons list
    public RectTransform center;                                             //////////// center object rect ref
    /// <summary>
    /// Absolute x gap in world units between center and each button, recomputed every frame, with
    /// the same indexing as bttns.
    /// </summary>
    private float[] distance;                                                //////////// distance array
    /// <summary>
    /// True between StartDrag and EndDrag; while it is set, Update stops snapping the holder so the
    /// user's drag controls its position.
    /// </summary>
    private bool dragging = false;                                           //////////// dragging bool indicator for mouse input
    /// <summary>
    /// Spacing between neighbouring items in the holder's anchored units, used to turn an index
    /// into a snap target.
    /// </summary>
    private int bttnsDistance;                                               //////////// distance
    /// <summary>
    /// Index into bttns, not an item ID; Update recomputes it every frame from the distance array.
    /// </summary>
    public int currentlySelectedItem;                                        //////////// currently selected item index
    /// <summary>
    /// Grows by 0.0001 per frame and drives the Lerp factor in LerpToBttn; StartDrag and EndDrag
    /// reset it to 0 so each snap begins slowly.
    /// </summary>
    private float mytimer = 0;                                               //////////// timer
    /// <summary>
    /// Not assigned anywhere in this class, so it keeps 0 and LerpToBttn always sets the holder's
    /// anchored y to 0.
    /// </summary>
    private float _yPos;
    /// <summary>
    /// Scale.x the selected button grows toward; growth stops at the first step that reaches it.
    /// </summary>
    private float _zoomedSize = 2.1f;
    /// <summary>
    /// Scale.x threshold below which a non-selected or off-center button stops shrinking.
    /// </summary>
    private float _originalSize = 0.9254803f;

    /// <summary>
    /// Holds the item ID of the one unowned item that may be bought next; Progressional_Locks sets
    /// it, and Desciption_Generator and Update compare it with ID.IDnum.
    /// </summary>
    public int next_allowed_id_to_buy = 0; // 0 = no cannons bought, 1 = bow bought, and so on

    void Start()
    {

        // The Canvas sits on the holder's parent; giving it the GUI camera lets that camera render
        // the canvas and its children.
        holderMover.parent.GetComponent<Canvas>().worldCamera = GameInfoController.control.GUICamera; ///// set world camera

  

        ////// set price over bttns array ///////////////////////////////
        cannonPrice = new int[bttns.Length];

        // Indices 0 to 9 are written whatever bttns.Length is, so bttns must hold at least ten
        // buttons or this throws IndexOutOfRangeException.
        cannonPrice[3] = (int)GameInfoController.control.cannon_4_price;
        cannonPrice[4] = (int)GameInfoController.control.slingshot_price;
        cannonPrice[5] = (int)GameInfoController.control.cannon_6_price;
        cannonPrice[2] = (int)GameInfoController.control.bow_price;
        cannonPrice[0] = (int)GameInfoController.control.cannon_1_price;
        cannonPrice[1] = (int)GameInfoController.control.cannon_2_price;
        cannonPrice[6] = (int)GameInfoController.control.cannon_7_price;
        cannonPrice[7] = (int)GameInfoController.control.cannon_8_price;
        cannonPrice[8] = (int)GameInfoController.control.cannon_9_price;
        cannonPrice[9] = (int)GameInfoController.control.cannon_10_price;
        //////////////////////////////////////////////////////////////////
        cannonName = new string[bttns.Length];
        // Builds the caption for the button at the starting index; distance is allocated a few
        // lines below, which is enough because Update, its only reader, runs after Start.
        UpdateDescriptions(bttns[currentlySelectedItem].GetComponent<ID>().IDnum);
        // Fills next_allowed_id_to_buy from the ownership flags before Update starts comparing
        // against it.
        Progressional_Locks();
        // Icons are loaded before updateColors so that the materials and colors it sets apply to
        // the final sprites.
        Load_Cannon_Images();
        distance = new float[bttns.Length];
        // With 132 units between items, index 3 targets anchored x -396.
        bttnsDistance = 132;

        //////////////// set bttns colors by indications from GameInfoController
        for (int i = 0; i < bttns.Length; i++) // loop trough 'bttns' array to update it on scend startup
        {
            // Owned items get the diffuse material and full white on every child that has a
            // SpriteRenderer. Unowned ones only get a grey tint and keep their current material.
            if (GameInfoController.control.boughtCannon[bttns[i].GetComponent<ID>().IDnum] == true)
            {
                          
                for (int z = 0; z < bttns[i].GetComponent<ChildsMany>().child.Length; z++)
                {
                    if(bttns[i].GetComponent<ChildsMany>().child[z].GetComponent<SpriteRenderer>() != null)
                    {
                        bttns[i].GetComponent<ChildsMany>().child[z].GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;
                        bttns[i].GetComponent<ChildsMany>().child[z].GetComponent<SpriteRenderer>().color = Color.white;
                    } 
                }
            }

            else
            {            
               /////// set grey color over bttns we didnt buy yet ///////////
               for (int z = 0; z < bttns[i].GetComponent<ChildsMany>().child.Length; z++)
               {
                   // Children without a SpriteRenderer, such as canvases, are skipped in both
                   // branches.
                   if (bttns[i].GetComponent<ChildsMany>().child[z].GetComponent<SpriteRenderer>() != null)
                   {
                       bttns[i].GetComponent<ChildsMany>().child[z].GetComponent<SpriteRenderer>().color = Color.grey;
                   }
              }    
             /////////////////////////////////////////////////////////////          
            }
        }

        // Runs last, so its material and color choices for child[0] override what the loop above
        // set for that child.
        updateColors(); // update sprites colors

    }
    /////////////////create univarsal buttons discription generator
    /// 

    public static Vector4 hexColor(float r, float g, float b, float a)
    {
        // Converts 0–255 channel values to the 0–1 range; a is a float, so a/255 is float division
        // too. For example, (173, 207, 255, 255) gives about (0.678, 0.812, 1, 1). Callers assign
        // the result to Color fields through Unity's implicit Vector4-to-Color conversion.
        Vector4 c = new Vector4(r / 255f, g / 255f, b / 255f, a/255);
        return c;
    }

/// <summary>
/// Writes one caption into cannonName[which_cannon_name_id] and picks the shopkeeper's face. An
/// owned item, or the affordable next-in-line item, shows its name, price or owned label, and
/// description. The next-in-line item without enough gold shows the can't-afford text with the
/// price. Any other unowned item shows the locked message. The next-in-line test reads the button
/// at currentlySelectedItem, so it matches only when the caller passes the selected item's ID, as
/// both callers of UpdateDescriptions do.
/// </summary>
void Desciption_Generator(bool bought_which, int which_cannon_price, int which_cannon_name_id, string item_name, 
    string item_description, string free_or_bought, string which_shopper_face)
    {
        string temp_free_or_bought;
        if(bought_which == false)
        {
            // The "n0" format adds group separators from the current culture and drops decimals,
            // so 12500 becomes "$12,500" under an English culture.
            temp_free_or_bought = "$" + which_cannon_price.ToString("n0");
        }
        else
        {
            // Owned items show the label passed in: the translated free word for ID 5, the bought
            // word for every other ID.
            temp_free_or_bought = free_or_bought;
        }


        // Owned items always pass. An unowned item passes only if the centered button's ID equals
        // next_allowed_id_to_buy; everything else falls to the locked message.
        if ((bought_which == false && next_allowed_id_to_buy == bttns[currentlySelectedItem].GetComponent<ID>().IDnum) || bought_which == true)
        {                        // NEW PROGRESSION BASED SHOP !!!!
            // The two language branches differ only in order: Arabic puts the price or label
            // before the name.
            if(GameInfoController.language != GameInfoController.Language.Arabic)
            {
                // The gold check applies only to unowned items, so an owned item is described
                // normally even if gold is now below its price.
                if ((GameInfoController.control.playerGold >= which_cannon_price && bought_which == false) || bought_which == true)
                {
                    cannonName[which_cannon_name_id] = item_name + " - " + temp_free_or_bought + "\n" + item_description; shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show(which_shopper_face);
                }
                else
                {
                    // Shows the price in parentheses after the can't-afford text and forces the
                    // normal face, ignoring the item's own face.
                    cannonName[which_cannon_name_id] = GameInfoController.TranslateWord(GameInfoController.Word.you_cant_afford_this) + " (" + temp_free_or_bought + ")";
                    shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show("normal");
                }
            }
            else
            {
                if ((GameInfoController.control.playerGold >= which_cannon_price && bought_which == false) || bought_which == true)
                {
                    // Arabic order: price or label first, then name, then the description on a new
                    // line.
                    cannonName[which_cannon_name_id] = temp_free_or_bought + " - " + item_name + "\n" + item_description; shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show(which_shopper_face);
                }
                else
                {
                    // Same as the non-Arabic case but with the price on its own line.
                    cannonName[which_cannon_name_id] = GameInfoController.TranslateWord(GameInfoController.Word.you_cant_afford_this) + "\n(" + temp_free_or_bought + ")";
                    shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show("normal");
                }
            }
        }
        else
        {
            // Locked items show only this message, with no name, price or description.
            cannonName[which_cannon_name_id] = GameInfoController.TranslateWord(GameInfoController.Word.cant_buy_this_until_you_buy_other_one);
            // A translation of "--" hides the shopkeeper face entirely; any other text shows the
            // worried face.
            if(GameInfoController.TranslateWord(GameInfoController.Word.cant_buy_this_until_you_buy_other_one) == "--")
            {
                shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show("none");
            }
            else
            {
                shopref.shopperGuyGroup.GetComponent<Shopper_Guy_Script>().Which_Face_To_Show("worried");
            }



        }

    }
    //////////////////////////////////////////////////////////////////
    public void UpdateDescriptions(int currently_selected)
    {
        // Maps an item ID to its translated name, description and shopper face, reading
        // boughtCannon and cannonPrice with the same ID. IDs outside 0 to 9 match no case, so
        // nothing is written and the caption stays as it was.
        switch (currently_selected)
        {
            // ID 5 is the only case that passes the free word as its owned label; it is also where
            // the purchase chain in updateColors and Progressional_Locks begins.
            case 5: //////// cannon 6
                Desciption_Generator(GameInfoController.control.boughtCannon[5], cannonPrice[5], 5, GameInfoController.TranslateWord(GameInfoController.Word.cannon_6name), 
                    GameInfoController.TranslateWord(GameInfoController.Word.cannon_6descr), GameInfoController.TranslateWord(GameInfoController.Word.free), GameInfoController.control.cannon_6_shopper_face);
                break;
            case 4: //////// slingshot
                Desciption_Generator(GameInfoController.control.boughtCannon[4], cannonPrice[4], 4, GameInfoController.TranslateWord(GameInfoController.Word.slingshot_name), 
                    GameInfoController.TranslateWord(GameInfoController.Word.slingshot_descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.slingshot_shopper_face);
                break;
            case 3: //////// cannon 4
                Desciption_Generator(GameInfoController.control.boughtCannon[3], cannonPrice[3], 3, GameInfoController.TranslateWord(GameInfoController.Word.cannon_4name), 
                    GameInfoController.TranslateWord(GameInfoController.Word.cannon_4descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.cannon_4_shopper_face);
                break;
            case 2: //////// bow 
                Desciption_Generator(GameInfoController.control.boughtCannon[2], cannonPrice[2], 2, GameInfoController.TranslateWord(GameInfoController.Word.bow_name), 
                    GameInfoController.TranslateWord(GameInfoController.Word.bow_descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.bow_shopper_face);
                break;
            case 0: //////// cannon 1tc
                Desciption_Generator(GameInfoController.control.boughtCannon[0], cannonPrice[0], 0, GameInfoController.TranslateWord(GameInfoController.Word.cannon_1name), 
                    GameInfoController.TranslateWord(GameInfoController.Word.cannon_1descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.cannon_1_shopper_face);
                break;
            case 6: //////// cannon 7
                Desciption_Generator(GameInfoController.control.boughtCannon[6], cannonPrice[6], 6, GameInfoController.TranslateWord(GameInfoController.Word.cannon_7name), 
                    GameInfoController.TranslateWord(GameInfoController.Word.cannon_7descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.cannon_7_shopper_face);
                break;
            case 1: //////// cannon 2
                Desciption_Generator(GameInfoController.control.boughtCannon[1], cannonPrice[1], 1, GameInfoController.TranslateWord(GameInfoController.Word.cannon_2name), 
                    GameInfoController.TranslateWord(GameInfoController.Word.cannon_2descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.cannon_2_shopper_face);
                break;
             case 8: //////// cannon 9
                    Desciption_Generator(GameInfoController.control.boughtCannon[8], cannonPrice[8], 8, GameInfoController.TranslateWord(GameInfoController.Word.cannon_9name), 
                     GameInfoController.TranslateWord(GameInfoController.Word.cannon_9descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.cannon_9_shopper_face);
                break;
             case 9: //////// cannon 10
                  Desciption_Generator(GameInfoController.control.boughtCannon[9], cannonPrice[9], 9, GameInfoController.TranslateWord(GameInfoController.Word.cannon_10name), 
                    GameInfoController.TranslateWord(GameInfoController.Word.cannon_10descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.cannon_10_shopper_face);
                break;
            case 7: //////// cannon 8
                 Desciption_Generator(GameInfoController.control.boughtCannon[7], cannonPrice[7], 7, GameInfoController.TranslateWord(GameInfoController.Word.cannon_8name), 
                    GameInfoController.TranslateWord(GameInfoController.Word.cannon_8descr), GameInfoController.TranslateWord(GameInfoController.Word.bought), GameInfoController.control.cannon_8_shopper_face);
                break;
        }
    }

    /// <summary>
    /// Work is deferred to a coroutine so that the shop's own opening steps finish before positions
    /// are restored and read.
    /// </summary>
    public void StartOnOpen()               ///////////// called from shop script
    {
        StartCoroutine(StartOneFrameDelay());
    }

    /// <summary>
    /// Restores the scroller's saved position when the shop opens, forces a refresh, then lets the
    /// shop place its selector. The frame waits let Update recompute the selection against the
    /// restored position first.
    /// </summary>
    IEnumerator StartOneFrameDelay()
    {
        // Waits for the end of the current frame before touching the title or the holder.
        yield return new WaitForEndOfFrame();

        SetWords();

        // No item ID is -1, so the next Update always runs its change block, rebuilding the
        // caption and buy button for whatever is centered.
        prevSelectedID = -1;
        // Restores the x saved in GameInfoController through localPosition and keeps the current
        // y; LerpToBttn then keeps easing through anchoredPosition.
        holderMover.GetComponent<RectTransform>().localPosition = new Vector2(GameInfoController.control.cannonScrollerXpos, holderMover.transform.localPosition.y);

        // Two more end-of-frame waits give Update time to pick the centered item and move the
        // holder before the selector is placed.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        // Called last, so the shop places its cannon selector after the scroller has settled on a
        // selection.
        shopref.MoveCannonSelector();
    }

    void SetWords()
    {
        // Only activates the title object; its text is assigned in Update's change block.
        shopref.titletxt.gameObject.SetActive(true);
    }

    void Update()
    {
        // The step is per frame and ignores deltaTime. About 100 frames after the last StartDrag
        // or EndDrag, mytimer is 0.01 and LerpToBttn's factor is 0.28; from about 357 frames on,
        // the factor is at least 1 and the holder jumps straight to the target.
        mytimer += .0001f;
        for (int i = 0; i < bttns.Length; i++)
        {

            // Compares world-space x only, so vertical offsets of the buttons do not affect which
            // one is selected.
            distance[i] = Mathf.Abs(center.transform.position.x - bttns[i].transform.position.x);

        }


        float minDistance = Mathf.Min(distance);

        for (int i = 0; i < bttns.Length; i++)
        {
            // Exact equality works because minDistance is one of the array's own values; without a
            // break, a tie goes to the later index.
            if (minDistance == distance[i])
            {

                currentlySelectedItem = i;
            }
        }

        if (!dragging)
        {

            // Target is index times -132: index 3 moves the holder to anchored x -396, assuming
            // the items are laid out 132 units apart from x 0.
            LerpToBttn(currentlySelectedItem * -bttnsDistance);
        }

        // The check is one-sided: any position right of the point 2 world units left of center
        // counts as centered, while a button further left counts as off-center and shrinks.
        if (bttns[currentlySelectedItem].transform.position.x > center.transform.position.x - 2)
        {
            // Grows 0.2 per frame on all axes: from 0.9254803 it reaches 2.1254803 after six
            // frames, the first value at or above 2.1, then stops.
            if (bttns[currentlySelectedItem].transform.localScale.x < _zoomedSize)
            {
                bttns[currentlySelectedItem].transform.localScale += new Vector3(0.2f, 0.2f, 0.2f);
                // Every button's children are raised to sorting order 2, but the loop below puts
                // all non-selected buttons back to 0 in the same frame, so only the selected one
                // ends raised.
                for (int i = 0; i < bttns.Length; i++)
                {
                    for (int k = 0; k < bttns[i].GetComponent<ChildsMany>().child.Length; k++)
                    {
                        if (bttns[i].GetComponent<ChildsMany>().child[k].GetComponent<SpriteRenderer>() != null)
                        {
                            bttns[i].GetComponent<ChildsMany>().child[k].GetComponent<SpriteRenderer>().sortingOrder = 2;
                        }
                        if (bttns[i].GetComponent<ChildsMany>().child[k].GetComponent<Canvas>() != null)
                        {
                            bttns[i].GetComponent<ChildsMany>().child[k].GetComponent<Canvas>().sortingOrder = 2;
                        }
                    }
                }
            }
        }
        else
        {
            // An off-center selected button shrinks while scale.x is at least _originalSize, and
            // every button is dropped back to sorting order 0.
            if (bttns[currentlySelectedItem].transform.localScale.x >= _originalSize)
            {
                bttns[currentlySelectedItem].transform.localScale -= new Vector3(0.2f, 0.2f, 0.2f);
                for (int i = 0; i < bttns.Length; i++)
                {
                    for (int k = 0; k < bttns[i].GetComponent<ChildsMany>().child.Length; k++)
                    {
                        if (bttns[i].GetComponent<ChildsMany>().child[k].GetComponent<SpriteRenderer>() != null)
                        {
                            bttns[i].GetComponent<ChildsMany>().child[k].GetComponent<SpriteRenderer>().sortingOrder = 0;
                        }
                        if (bttns[i].GetComponent<ChildsMany>().child[k].GetComponent<Canvas>() != null)
                        {
                            bttns[i].GetComponent<ChildsMany>().child[k].GetComponent<Canvas>().sortingOrder = 0;
                        }
                    }
                }
            }
        }

        for (int i = 0; i < bttns.Length; i++)
        {
            // Compares GameObject references, so the same object listed twice in bttns would be
            // treated as selected at both positions.
            if (bttns[i] != bttns[currentlySelectedItem])
            {

                // Shrinks x and y only while scale.x is at least _originalSize, so the last step
                // can go below it: a button at 0.9254803 ends at about 0.7254803.
                if (bttns[i].transform.localScale.x >= _originalSize)
                {
                    bttns[i].transform.localScale -= new Vector3(0.2f, 0.2f, 0);
                }
                for (int k = 0; k < bttns[i].GetComponent<ChildsMany>().child.Length; k++)
                {
                    if (bttns[i].GetComponent<ChildsMany>().child[k].GetComponent<SpriteRenderer>() != null)
                    {
                        bttns[i].GetComponent<ChildsMany>().child[k].GetComponent<SpriteRenderer>().sortingOrder = 0;
                    }
                    if (bttns[i].GetComponent<ChildsMany>().child[k].GetComponent<Canvas>() != null)
                    {
                        bttns[i].GetComponent<ChildsMany>().child[k].GetComponent<Canvas>().sortingOrder = 0;
                    }
                }

            }
        }

        // Runs only when the centered item ID changes. A change in gold or ownership while the
        // same item stays centered shows up only after prevSelectedID changes, for example when
        // StartOneFrameDelay sets it to -1.
        if (bttns[currentlySelectedItem].GetComponent<ID>().IDnum != prevSelectedID)
        {
            // The selector is reset to order 1 here and raised to 3 below only when the centered
            // item is the equipped one.
            shopref.selectorCannons.GetComponent<SpriteRenderer>().sortingOrder = 1;


            // Replays the buy button animation from its start, so it plays again each time the
            // selection changes.
            shopref.newBuyBtn.GetComponent<Animator>().Play("buyBtnAnimation", -1, 0f);
            shopref.newBuyBtn.GetComponent<Animator>().speed = 1;
           
            shopref.GetComponent<AudioSource>().PlayOneShot(AudioController.control.scrollerItemsScrollSound);
            int currentlySelectedID = bttns[currentlySelectedItem].GetComponent<ID>().IDnum;
            // UpdateDescriptions fills cannonName at this ID, and the next line shows that entry
            // as the title.
            UpdateDescriptions(currentlySelectedID);
            shopref.titletxt.text = cannonName[currentlySelectedID];

            // First picks buy or equip wording from ownership alone; the block below may then
            // replace it with equipped or greyed-out styling.
            if(GameInfoController.control.boughtCannon[bttns[currentlySelectedItem].GetComponent<ID>().IDnum] == false)
            {
                shopref.buyTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.Buy);
                buyBtn.GetComponent<Image>().sprite = shopref.buySprite;

                // The English text sprites are indexed 0 for buy, 1 for equip and 2 for equipped.
                shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english[0];

                shopref.buyTranslation_outlines[0].effectColor = shopref.outline_color_1;
                shopref.buyTranslation_outlines[1].effectColor = shopref.outline_color_1;

            }
            else
            {
                shopref.buyTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.Equip);
                buyBtn.GetComponent<Image>().sprite = shopref.equipSprire;

                shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english[1];

                shopref.buyTranslation_outlines[0].effectColor = shopref.outline_color_2;
                shopref.buyTranslation_outlines[1].effectColor = shopref.outline_color_2;

            }
            // Both images are reset to white so that every branch below starts from the same tint.
            buyBtn.GetComponent<Image>().color = Color.white;

            shopref.buy_txt_drawn_english.color = Color.white;

            // The button is active in two cases: the centered item is next in line, affordable and
            // not equipped, or it is owned and not equipped.
            if((next_allowed_id_to_buy == bttns[currentlySelectedItem].GetComponent<ID>().IDnum && GameInfoController.control.playerGold >= 
                cannonPrice[bttns[currentlySelectedItem].GetComponent<ID>().IDnum] && GameInfoController.control.cannonSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum) ||
                (GameInfoController.control.boughtCannon[bttns[currentlySelectedItem].GetComponent<ID>().IDnum] == true && GameInfoController.control.cannonSelected != bttns[currentlySelectedItem].GetComponent<ID>().IDnum))
            {
                // can buy this item
                 buyBtn.GetComponent<Image>().material = GameInfoController.control.diffuse;
                buyBtn.GetComponent<Image>().color = Color.white;

                shopref.buy_txt_drawn_english.material = GameInfoController.control.diffuse;
                shopref.buy_txt_drawn_english.color = Color.white;
            }
            else
            {
                // An equipped item never passes the test above, so it lands here and shows the
                // equipped sprite, text and outline.
                if (GameInfoController.control.cannonSelected == bttns[currentlySelectedItem].GetComponent<ID>().IDnum)
                {
                    //equipped
                    buyBtn.GetComponent<Image>().sprite = shopref.equippedSprire;
                    buyBtn.GetComponent<Image>().material = GameInfoController.control.diffuse;
                    buyBtn.GetComponent<Image>().color = Color.white;

                    shopref.buy_txt_drawn_english.material = GameInfoController.control.diffuse;
                    shopref.buy_txt_drawn_english.color = Color.white;


                    shopref.buyTranslation.GetComponent<Text>().text = GameInfoController.TranslateWord(GameInfoController.Word.Equipped);


                    // Raises the selector above the zoomed button's sorting order 2 so it draws on
                    // top of the equipped item.
                    shopref.selectorCannons.GetComponent<SpriteRenderer>().sortingOrder = 3;
                    shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english[2];

                    shopref.buyTranslation_outlines[0].effectColor = shopref.outline_color_1;
                    shopref.buyTranslation_outlines[1].effectColor = shopref.outline_color_1;
                }
                else
                {

                    // cant buy this item

                    buyBtn.GetComponent<Image>().sprite = shopref.buySprite;
                    // An unowned item that is not next in line, or that the player cannot afford,
                    // keeps the buy sprite but gets the grey material with a pale blue tint of
                    // about (0.678, 0.812, 1).
                    buyBtn.GetComponent<Image>().material = GameInfoController.control.grey;
                    buyBtn.GetComponent<Image>().color = hexColor(173f, 207f, 255f, 255);



                    shopref.buy_txt_drawn_english.material = GameInfoController.control.grey;

                    shopref.buy_txt_drawn_english.color = hexColor(173f, 207f, 255f, 255);

                    shopref.buy_txt_drawn_english.sprite = shopref.buy_equip_equipped_sprites_english[0];

                    // The darker outline, about (0.282, 0.345, 0.435), matches the greyed button.
                    shopref.buyTranslation_outlines[0].effectColor = hexColor(72, 88, 111, 255);
                    shopref.buyTranslation_outlines[1].effectColor = hexColor(72, 88, 111, 255);
                }
            }

            // Makes sure the title object is active after its text has been replaced.
            SetWords();

            // Stores the ID just handled so this block stays idle until another item is centered.
            prevSelectedID = bttns[currentlySelectedItem].GetComponent<ID>().IDnum;
        }
    }
    /// <summary>
    /// Moves the holder a fraction of the remaining distance toward position each frame. Because it
    /// starts from the current x every frame and the fraction grows with mytimer, the motion starts
    /// slow and ends in an exact snap once the factor reaches 1.
    /// </summary>
    void LerpToBttn(int position)
    {

        // For example, with the holder at 0, a target of -396 and mytimer at 0.01, the factor is
        // 0.28 and the new x is -110.88.
        float newX = Mathf.Lerp(holderMover.anchoredPosition.x, position, mytimer * 28);
        // The y comes from _yPos, not from the holder's current y.
        Vector2 newPosition = new Vector2(newX, _yPos);

        holderMover.anchoredPosition = newPosition;
    }

    public void StartDrag()
    {
        // Stops Update's snapping so the drag positions the holder freely.
        dragging = true;
        // The reset means the timer does not keep counting during the drag.
        mytimer = 0;
    }

    public void EndDrag()
    {
        // Snapping resumes on the next Update toward whichever button is then nearest center.
        dragging = false;
        // Restarting from 0 makes the snap after a release begin slowly and speed up.
        mytimer = 0;
    }
    /// <summary>
    /// Styles only child[0] of each button, with rules applied in order so later ones override
    /// earlier ones: the tint material as the base, then diffuse with 0.8 grey for owned items,
    /// then diffuse with white for the equipped item, and finally the grey material with a locked
    /// tint for the one unowned item whose predecessor in the chain is owned.
    /// </summary>
    public void updateColors()
    {
        for (int x = 0; x < bttns.Length; x++)
        {
            ////// set default tint material to all of the shop items /////
            bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.tint;
            ///////////////////////////////////////
            if (GameInfoController.control.boughtCannon[bttns[x].GetComponent<ID>().IDnum] == true)
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = new Color(0.8f, 0.8f , 0.8f , 1);
            }



            if (GameInfoController.control.cannonSelected == bttns[x].GetComponent<ID>().IDnum)
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.diffuse;
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = Color.white;
            }
                
             // Works out to about (0.694, 0.729, 0.973, 1).
             Color shopGrayColorLocked = hexColor(177f, 186f, 248f, 255);

            // The chain runs 5, 4, 3, 2, 0, 6, 1, 8, 9, 7. ID 5 has no predecessor, so it is
            // greyed whenever it is unowned; every later check also requires the item itself to be
            // unowned, so owned items are never greyed.
            if (GameInfoController.control.boughtCannon[5] == false && bttns[x].GetComponent<ID>().IDnum == 5) // cannon 5
                {
                    bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                    bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = shopGrayColorLocked;
            }

            if(GameInfoController.control.boughtCannon[5] == true && GameInfoController.control.boughtCannon[4] == false && bttns[x].GetComponent<ID>().IDnum == 4) //slingshot
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = shopGrayColorLocked;
            }

            if(GameInfoController.control.boughtCannon[4] == true && GameInfoController.control.boughtCannon[3] == false && bttns[x].GetComponent<ID>().IDnum == 3) // cannon 4
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = shopGrayColorLocked;
            }

            if (GameInfoController.control.boughtCannon[3] == true && GameInfoController.control.boughtCannon[2] == false && bttns[x].GetComponent<ID>().IDnum == 2) // Bow
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = shopGrayColorLocked;
            }

            if (GameInfoController.control.boughtCannon[2] == true && GameInfoController.control.boughtCannon[0] == false && bttns[x].GetComponent<ID>().IDnum == 0) // cannon 1
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = shopGrayColorLocked;
            }

            if (GameInfoController.control.boughtCannon[0] == true && GameInfoController.control.boughtCannon[6] == false && bttns[x].GetComponent<ID>().IDnum == 6) // cannon 7
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = shopGrayColorLocked;
            }

            if (GameInfoController.control.boughtCannon[6] == true && GameInfoController.control.boughtCannon[1] == false && bttns[x].GetComponent<ID>().IDnum == 1) // cannon 2
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = shopGrayColorLocked;
            }

            if (GameInfoController.control.boughtCannon[1] == true && GameInfoController.control.boughtCannon[8] == false && bttns[x].GetComponent<ID>().IDnum == 8) // cannon 9
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = shopGrayColorLocked;
            }

            if (GameInfoController.control.boughtCannon[8] == true && GameInfoController.control.boughtCannon[9] == false && bttns[x].GetComponent<ID>().IDnum == 9) // cannon 10
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = shopGrayColorLocked;
            }

            if (GameInfoController.control.boughtCannon[9] == true && GameInfoController.control.boughtCannon[7] == false && bttns[x].GetComponent<ID>().IDnum == 7) // cannon 8
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().material = GameInfoController.control.grey;
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().color = shopGrayColorLocked;
            }

        }
    }
    /// <summary>
    /// The first matching branch wins, and if none matches, for example when ID 5 is unowned or
    /// every item is owned, next_allowed_id_to_buy keeps its previous value. For example, with only
    /// 5 owned, the first branch gives 4.
    /// </summary>
    public void Progressional_Locks()
    {
        if (GameInfoController.control.boughtCannon[5] == true && GameInfoController.control.boughtCannon[4] == false)
        {
            next_allowed_id_to_buy = 4;
        }
        else if (GameInfoController.control.boughtCannon[4] == true && GameInfoController.control.boughtCannon[3] == false)
        {
            next_allowed_id_to_buy = 3;
        }
        else if (GameInfoController.control.boughtCannon[5] == true && GameInfoController.control.boughtCannon[2] == false)
        {
            // Reached only when both earlier tests fail. For example, with 5, 4 and 3 owned and 2
            // not, the first test needs 4 unowned and the second needs 3 unowned, so this branch
            // gives 2.
            next_allowed_id_to_buy = 2;
        }
        else if (GameInfoController.control.boughtCannon[2] == true && GameInfoController.control.boughtCannon[0] == false)
        {
            next_allowed_id_to_buy = 0;
        }
        else if (GameInfoController.control.boughtCannon[0] == true && GameInfoController.control.boughtCannon[6] == false)
        {
            next_allowed_id_to_buy = 6;
        }
        else if (GameInfoController.control.boughtCannon[6] == true && GameInfoController.control.boughtCannon[1] == false)
        {
            next_allowed_id_to_buy = 1;
        }
        else if (GameInfoController.control.boughtCannon[1] == true && GameInfoController.control.boughtCannon[8] == false)
        {
            next_allowed_id_to_buy = 8;
        }
        else if (GameInfoController.control.boughtCannon[8] == true && GameInfoController.control.boughtCannon[9] == false)
        {
            next_allowed_id_to_buy = 9;
        }
        else if (GameInfoController.control.boughtCannon[9] == true && GameInfoController.control.boughtCannon[7] == false)
        {
            next_allowed_id_to_buy = 7;
        }

    }

    private string tmp_letter_by_letter = "";

    /// <summary>
    /// Assigns each button's child[0] sprite from a Resources path chosen by its item ID.
    /// Resources.Load returns null when no asset exists at the path, which leaves that button's
    /// icon empty. Buttons with IDs outside 0 to 9 keep their current sprite.
    /// </summary>
    private void Load_Cannon_Images()
    {
        for (int x = 0; x < bttns.Length; x++)
        {
            if(bttns[x].GetComponent<ID>().IDnum == 5) // Cannon 6
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_6shopicon");
            }

            if (bttns[x].GetComponent<ID>().IDnum == 4) // slingshot
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_5shopicon");
            }

            if (bttns[x].GetComponent<ID>().IDnum == 3) // Cannon 4
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_4_shopicon");
            }

            if (bttns[x].GetComponent<ID>().IDnum == 2) // Cannon 3 - > Bow
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_3shopicon");
            }

            if (bttns[x].GetComponent<ID>().IDnum == 0) // Cannon 1
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_1shopicon");
            }

            if (bttns[x].GetComponent<ID>().IDnum == 6) // Cannon 7
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_7shopicon");
            }

            if (bttns[x].GetComponent<ID>().IDnum == 1) // Cannon 2
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_2shopicon");
            }

            if (bttns[x].GetComponent<ID>().IDnum == 8) // Cannon 9
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_9shopicon");
            }

            if (bttns[x].GetComponent<ID>().IDnum == 9) // Cannon 10
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_10shopicon");
            }

            if (bttns[x].GetComponent<ID>().IDnum == 7) // Cannon 8
            {
                bttns[x].GetComponent<ChildsMany>().child[0].GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("menus/01_shop/cannon_8shopicon");
            }
        }

    }
}
