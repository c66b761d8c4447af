/*
 * Sets up the player's character for a level by writing into fields on cc and into
 * AudioController.control. Set_Unit first fills three random bloody sprites and picks the jetpack
 * sound from goodie1BTNSelected. When random selection is on, it then replaces unitSelected with a
 * random bought character. A long if/else chain on unitSelected follows: each branch instantiates
 * the same prefab, swaps in that character's launch, hurt and bloody sprites and animator
 * controller, and places the jetpack renderer and cape with hand-tuned offsets for the chosen
 * goodie. The sound has to be picked before the chain, because the branches for 0 and 20 can
 * overwrite it.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameLevelController : MonoBehaviour {
    /// <summary>
    /// Reads unitSelected, goodie1BTNSelected, select_random_unit_enabled and boughtCharacter from
    /// cc, and writes cc.unit, cc.unitScriptRef and cc.random_spiked_characters. The prefab's
    /// UnitScript must provide a unitSprites array of at least four slots, a unitSpriteRenderer
    /// whose GameObject has an Animator, a rocketJetpackStriteRenderer and a cape transform. A
    /// unitSelected with no branch, such as 19 with random selection off, or any value below 0 or
    /// above 20, creates no clone and leaves cc.unit and cc.unitScriptRef as they were.
    /// </summary>
    private void Set_Unit(){
        // A new three-slot array is allocated on every call, so sprites chosen by an earlier call
        // are dropped rather than reused.
        cc.random_spiked_characters = new Sprite[3];
        // Each of the three slots is drawn on its own, so the same folder can fill two or even all
        // three slots.
        for(int i = 0;i<3;i++){
            // The int overload of Random.Range excludes its upper bound, so unitNumber runs from 1
            // to 18; folders unit_19 and unit_20 are never used for these sprites.
            int unitNumber = UnityEngine.Random.Range(1,19);
            string number = unitNumber.ToString();
            // For example, unitNumber 7 builds the path units/unit_7/bloody; if Resources.Load
            // finds nothing at that path it returns null and the slot stays null.
            cc.random_spiked_characters[i] = Resources.Load<Sprite>("units/unit_"+number+"/bloody");
        }

        // This first pass picks the clip from the goodie alone. A goodie value other than 0, 7, 8,
        // 9 or 10 leaves whatever clip jetpack_sound already held. Later branches replace this
        // choice for character 0 with goodie 0 and for character 20 with every listed goodie.
        if(cc.goodie1BTNSelected==0){
                // Goodie 0 is the one the unit branches below mark as soda, and it gets the soda
                // clip.
                AudioController.control.jetpack_sound = Resources.Load<AudioClip>("sounds/soda_sfx");
        }
        else if(cc.goodie1BTNSelected==7){
            // Goodies 7 and 8 get two different jet clips, even though both only move the jetpack
            // renderer in the unit branches.
            AudioController.control.jetpack_sound = Resources.Load<AudioClip>("sounds/jetpack_old_jet");
        }
        else if(cc.goodie1BTNSelected==8){
            AudioController.control.jetpack_sound = Resources.Load<AudioClip>("sounds/jetpack_jet");
        }
        else if(cc.goodie1BTNSelected==9){
            // Goodie 9 is the one marked rocket in the unit branches, and it gets the long rocket
            // clip here.
            AudioController.control.jetpack_sound = Resources.Load<AudioClip>("sounds/jetpack_sfx_long_rocket");
        }
        else if(cc.goodie1BTNSelected==10){
            // Goodie 10 gets its own clip. No other step in the method changes it, except the
            // character 20 branch, which replaces it with the soda clip.
            AudioController.control.jetpack_sound = Resources.Load<AudioClip>("sounds/big_soda_jet");
        }


        // When this flag is set, the stored unitSelected is ignored and replaced by an even pick
        // among bought characters, before any branch below reads it.
        if (cc.select_random_unit_enabled) {
            

            // Holds the indices i for which boughtCharacter[i] is true. Those indices are the
            // unitSelected values the chain below switches on.
            System.Collections.Generic.List<int> bought_unit = new System.Collections.Generic.List<int>();
            bought_unit.Clear();
            // Example: boughtCharacter of true, false, true, true gives the list 0, 2, 3.
            for (int i = 0; i < cc.boughtCharacter.Count; i++) {
                // The stored value is the position in boughtCharacter, not a running count of
                // bought characters.
                if (cc.boughtCharacter[i])
                    bought_unit.Add(i);
            }
            // With ints, Random.Range(0, Count) yields 0 to Count-1, so each bought index is
            // equally likely. At least one entry of boughtCharacter must be true, or the list has
            // no element to pick. Example: list 0, 2, 3 and a draw of 1 give unitSelected 2.
            cc.unitSelected = bought_unit[UnityEngine.Random.Range(0, bought_unit.Count)];
            // Index 19 has no branch in the chain, so it is folded into character 0. If both 0 and
            // 19 are bought, 0 comes up twice as often: bought 0, 5 and 19 gives 0 with chance 2/3
            // and 5 with chance 1/3.
            if (cc.unitSelected == 19) {
                cc.unitSelected = 0;
            }
        }


        // Every branch follows the same steps with art from folder unit_(unitSelected+1), so 0
        // reads unit_1 and 18 reads unit_19, while 20 reads unit_20. Only the resource paths and
        // the placement numbers differ between branches.
        if (cc.unitSelected == 0) {
            // Every branch loads this same prefab path, so all characters share one rig and differ
            // only in what is assigned to the clone afterwards.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            // The clone is spawned at the world origin with no rotation. Instantiate throws if
            // Resources.Load found no prefab and returned null.
            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);
            // The clone gets the name unit_1 in every branch, whichever character was chosen.
            levelClone.name = "unit_1";
            // cc.unit is overwritten with the new clone on each call that reaches a branch.
            cc.unit = levelClone.gameObject;
            // All later setup in the branch goes through unitScriptRef. If the prefab root has no
            // UnitScript, GetComponent returns null and the next line fails.
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            // These assignments change only this clone's UnitScript. The loaded prefab keeps its
            // own references, so the next call starts from the prefab's values again.
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_1/launch");
            // Slots 0 to 3 take hurt_1 to hurt_4 in order. No array is allocated here, so the
            // prefab must already hold an array of at least four elements.
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_1/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_1/hurt_2");
            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_1/hurt_3");


            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_1/hurt_4");
            // This is the same sprite path the random bloody slots use when unitNumber is 1.
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_1/bloody");
            // Replacing the Animator's controller gives this character its own animation set on
            // the shared rig. For folder unit_1 the controller file is named unit1_survive_anim,
            // without the underscore the other folders use.
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_1/unit1_survive_anim");
            // Each goodie block moves the jetpack renderer relative to its parent and turns it
            // about the z axis, in degrees. Goodie values other than 0, 7, 8, 9 and 10 keep the
            // prefab's transform.
            if (cc.goodie1BTNSelected == 0) { // soda

                // The numbers are kept per character and per goodie, so changing one placement
                // means editing the matching block in the matching branch.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.06f, -0.28f);
                // Any degree value is accepted; 293.11 is the same turn as -66.89.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 293.11f);
                // This repeats the soda clip chosen at the top of the method, so for character 0
                // with goodie 0 the final clip does not change.
                AudioController.control.jetpack_sound = Resources.Load<AudioClip>("sounds/soda_sfx");
            }
            else if(cc.goodie1BTNSelected==7){

                // Goodie 7 sits closer to the character than soda, with x -2.15 against -3.06, and
                // uses the same 293.11 angle.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.15f, 0.71f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 293.11f);
            }
            else if(cc.goodie1BTNSelected==8){

                // Goodie 8 sits nearer still, x -1.85, and slightly higher, y 0.87.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-1.85f, 0.87f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 293.11f);
            }
            else if(cc.goodie1BTNSelected==9){

                // The rocket uses 271.2718 degrees instead of the 293.11 that the other goodies of
                // this character share.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.81f, -1.21f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0,0,271.2718f);
            }
            else if(cc.goodie1BTNSelected==10){

                // Goodie 10 is placed farthest left of this character's jetpack placements, x
                // -3.88.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.88f, -0.42f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 293.11f);
            }
            // The cape is positioned in every branch because all characters share the prefab's
            // cape. For character 0 it sits at its parent's origin.
            cc.unitScriptRef.cape.localPosition = new Vector2(0f, 0f);
            // AngleAxis with angle 0 is the identity rotation. The other branches use the same
            // call with their own angle about Vector3.forward, which turns the cape within the x-y
            // plane.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(0f, Vector3.forward);


        }
        else if (cc.unitSelected == 1) {
            // Character 1 uses the same prefab, with art from folder unit_2.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            // From here on, each branch reads folder unit_(n+1), which for unitSelected 1 is
            // unit_2.
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_2/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_2/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_2/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_2/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_2/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_2/bloody");
            // The animator controller comes from the same folder as the sprites, so a character
            // folder needs both the sprite files and its survive controller.
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_2/unit_2_survive_anim");

            // Unlike character 0, this soda block only moves the jetpack and leaves jetpack_sound
            // as the top of the method set it.
            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.97f, -0.66f);
                // Goodies 0, 7 and 8 of this character share 297.1 degrees; only their positions
                // differ.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 297.1f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.08f, -0.29f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 297.1f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.76f, 0.05f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 297.1f);
            }
            else if(cc.goodie1BTNSelected==9){ //rocket

                // This rocket position and its 271.2718 angle match character 0 exactly.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.81f, -1.21f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0,0,271.2718f);
            }
            else if(cc.goodie1BTNSelected==10){

                // Goodie 10 has its own angle, 298.83, rather than the 297.1 shared by goodies 0,
                // 7 and 8.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.67f, -1.58f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 298.83f);
            }
            // The cape is shifted 0.203 units left of its parent's origin, with no tilt.
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.203f, 0f);
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(0f, Vector3.forward);
        }
        else if (cc.unitSelected == 2) {
            // Character 2 uses the same prefab, with art from folder unit_3.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_3/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_3/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_3/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_3/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_3/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_3/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_3/unit_3_survive_anim");

            if (cc.goodie1BTNSelected == 0) { // soda

                // Soda is turned 301.65 degrees here, a few degrees more than for characters 0 and
                // 1.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.5f, -0.61f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 301.65f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.6f, -0.11f);
                // -56.28 degrees is the same turn as 303.72, since -56.28 + 360 = 303.72. Goodie
                // 10 below reuses it.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, -56.28f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.45f, 0.13f);
                // 303.71 here is within 0.01 degree of goodie 7's -56.28, so the two point almost
                // the same way.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 303.71f);
            }
            else if(cc.goodie1BTNSelected==9){

                // The rocket keeps the 271.2718 angle of characters 0 and 1, but its offset moves
                // to x -4.19, y -1.12.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.19f, -1.12f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0,0,271.2718f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.01f, -1.63f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, -56.28f);
            }

            // The cape sits slightly left of and below its parent's origin, with no tilt.
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.057f, -0.029f);
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(0f, Vector3.forward);
        }
        else if (cc.unitSelected == 3) {
            // Character 3 uses the same prefab, with art from folder unit_4.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_4/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_4/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_4/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_4/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_4/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_4/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_4/unit_4_survive_anim");

            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.07f, -0.62f);
                // Soda uses 303 degrees while goodie 7 uses 303.71, so for this character each
                // goodie has its own angle.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 303f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.22f, -0.1f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 303.71f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.67f, 0.09f);
                // Goodie 8 turns further, to 318.54 degrees.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 318.54f); 
            }
            else if(cc.goodie1BTNSelected==9){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.14f, -1.04f);
                // This is the last branch whose rocket angle is written as 271.2718.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0,0,271.2718f);
            }
            else if(cc.goodie1BTNSelected==10){

                // Goodie 10 sits lowest of this character's jetpack placements, y -2.08, and is
                // turned 316.32 degrees.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.03f, -2.08f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 316.32f); 
            }


            // The cape is moved 0.232 left and 0.009 down, with no tilt.
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.232f, -0.009f);
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(0f, Vector3.forward);
        }
        else if (cc.unitSelected == 4) {
            // Character 4 uses the same prefab, with art from folder unit_5.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_5/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_5/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_5/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_5/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_5/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_5/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_5/unit_5_survive_anim");

            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.82f, -1.49f);
                // Goodies 0, 7 and 8 share 318.9 degrees here; only their positions change.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 318.9f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.05f, -0.6f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 318.9f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.01f, -0.41f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 318.9f);
            }
            else if(cc.goodie1BTNSelected==9){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.07f, -1.45f);
                // From this character through 18, the rocket angle is written as 271 rather than
                // 271.2718.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.52f, -2.9f);
                // Goodie 10 turns 328.4 degrees and drops to y -2.9.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 328.4f);
            }


            cc.unitScriptRef.cape.localPosition = new Vector2(-0.172f, -0.036f);
            // The cape is tilted 42.19 degrees about the z axis, the first nonzero cape angle in
            // the chain.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(42.19f, Vector3.forward);
        }
        else if (cc.unitSelected==5) {
            // Character 5 uses the same prefab, with art from folder unit_6.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_6/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_6/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_6/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_6/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_6/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_6/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_6/unit_6_survive_anim");

            if (cc.goodie1BTNSelected == 0) { // soda

                // Soda sits at y 0.09, above the parent origin, where most characters' soda
                // offsets are below it.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.52f, 0.09f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 299.39f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.63f, 0.41f);
                // Goodies 0, 7 and 8 share 299.39 degrees for this character.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 299.39f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.33f, 1.16f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 299.39f);
            }
            else if(cc.goodie1BTNSelected==9){ // rocket

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.02f, -0.78f);
                // The rocket uses the plain 271 angle at x -4.02, y -0.78.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.22f, -0.8f);
                // Goodie 10 turns 291.5 degrees, less than the 299.39 of the other non-rocket
                // goodies.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 291.5f);
            }
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.066f, 0.258f);
            // A tilt of 50.04 degrees is the largest cape angle in the chain. The cape is also
            // raised 0.258.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(50.04f, Vector3.forward);
        }
        else if (cc.unitSelected == 6) {
            // Character 6 uses the same prefab, with art from folder unit_7.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_7/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_7/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_7/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_7/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_7/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_7/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_7/unit_7_survive_anim");

            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.79f, 0.02f);
                // Soda and goodie 7 share 291.58 degrees here.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 291.58f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.79f, 0.54f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 291.58f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.43f, 0.31f);
                // Goodie 8 turns 312.75 degrees instead of the 291.58 shared by soda and goodie 7.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 312.75f);
            }
            else if(cc.goodie1BTNSelected==9){ // rocket

                // The rocket drops to y -2.29 at the usual 271 degrees.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.28f, -2.29f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.96f, -2.18f);
                // Goodie 10 turns 311.8 degrees, close to goodie 8's 312.75.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 311.8f);
            }
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.129f, 0.096f);
            // The cape is tilted 42.45 degrees, within a degree of character 4's 42.19.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(42.45f, Vector3.forward);
        }
        else if (cc.unitSelected == 7) {
            // Character 7 uses the same prefab, with art from folder unit_8.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_8/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_8/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_8/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_8/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_8/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_8/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_8/unit_8_survive_anim");

            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.73f, -1.84f);
                // Goodies 0, 7 and 8 share 322.54 degrees for this character.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 322.54f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.99f, -0.87f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 322.54f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.56f, 0.24f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 322.54f);
            }
            else if(cc.goodie1BTNSelected==9){ // rocket

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.17f, -2.05f);
                // The rocket sits at x -4.17, y -2.05, at 271 degrees.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.58f, -2.91f);
                // Goodie 10 drops to y -2.91 and turns 318.45 degrees.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 318.45f);
            }
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.14f, -0.068f);
            // The cape is tilted 47.09 degrees.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(47.09f, Vector3.forward);
        }
        else if (cc.unitSelected == 8) {
            // Character 8 uses the same prefab, with art from folder unit_9.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_9/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_9/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_9/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_9/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_9/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_9/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_9/unit_9_survive_anim");
            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.53f, -1.71f);
                // Goodies 0, 7 and 8 share 318.45 degrees, the same angle character 7 used for
                // goodie 10.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 318.45f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.78f, -0.96f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 318.45f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.39f, -0.59f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 318.45f);
            }
            else if(cc.goodie1BTNSelected==9){ // rocket

                // At (-5.4, -3.24) this rocket is farther from its parent's origin than any other
                // rocket placement in the chain.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-5.4f, -3.24f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.38f, -2.9f);
                // Goodie 10 turns 321.98 degrees.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 321.98f);
            }
            // The cape sits up and to the right at (0.287, 0.476) with a 16.95 degree tilt.
            cc.unitScriptRef.cape.localPosition = new Vector2(0.287f, 0.476f);
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(16.95f, Vector3.forward);
        }
        else if (cc.unitSelected == 9) {
            // Character 9 uses the same prefab, with art from folder unit_10.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_10/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_10/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_10/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_10/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_10/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_10/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_10/unit_10_survive_anim");

            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.23f, -0.38f);
                // Soda and goodie 7 share 285.33 degrees, and goodie 8 below moves to 288.69.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 285.33f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.46f, -0.17f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 285.33f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.84f, -0.01f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 288.69f);
            }
            else if(cc.goodie1BTNSelected==9){ // rocket

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.5f, -1.64f);
                // The rocket at x -3.5 sits closer to the parent in x than any other rocket
                // placement.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.77f, -1.91f);
                // Goodie 10 turns 288.46 degrees at (-4.77, -1.91).
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 288.46f);
            }
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.174f, -0.059f);
            // A small cape tilt of 7.92 degrees.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(7.92f, Vector3.forward);
        }
        else if (cc.unitSelected == 10) {
            // Character 10 uses the same prefab, with art from folder unit_11.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            // This branch assigns the animator controller before the sprites; every other branch
            // assigns it after them.
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_11/unit_11_survive_anim");
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_11/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_11/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_11/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_11/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_11/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_11/bloody");

            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.6f, -0.01f);
                // Goodies 0, 7 and 8 share 290.9 degrees for this character.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 290.9f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.61f, 0.37f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 290.9f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.54f, 0.4f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 290.9f);
            }
            else if(cc.goodie1BTNSelected==9){ // rocket

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.96f, -0.86f);
                // The rocket sits at (-3.96, -0.86) with the usual 271 degrees.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.5f, -1.05f);
                // Goodie 10 turns 286.56 degrees, the same value character 11 below uses for soda
                // and goodie 7.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 286.56f);
            }
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.049f, -0.015f);
            // The cape is tilted 13.53 degrees.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(13.53f, Vector3.forward);
        }
        else if (cc.unitSelected == 11) {
            // Character 11 uses the same prefab, with art from folder unit_12.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_12/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_12/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_12/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_12/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_12/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_12/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_12/unit_12_survive_anim");

            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.49f, 0.08f);
                // Soda and goodie 7 share 286.56 degrees, and goodie 8 moves to 295.45.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 286.56f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.54f, 0.36f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 286.56f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.15f, 0.34f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 295.45f);
            }
            else if(cc.goodie1BTNSelected==9){ // rocket

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.88f, -1.52f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.52f, -0.71f);
                // 281.46 here is reused as the soda and goodie 7 angle of character 12 in the next
                // branch.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 281.46f);
            }
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.072f, -0.004f);
            // -1.64 degrees is the only negative cape angle in the chain.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(-1.64f, Vector3.forward);
        }
        else if (cc.unitSelected == 12) {
            // Character 12 uses the same prefab, with art from folder unit_13.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_13/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_13/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_13/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_13/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_13/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_13/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_13/unit_13_survive_anim");

            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.08f, 0.39f);
                // Soda and goodie 7 share 281.46 degrees, and goodie 8 turns 297.96.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 281.46f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.12f, 0.58f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 281.46f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.58f, 0.69f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 297.96f);
            }
            else if(cc.goodie1BTNSelected==9){ // rocket

                // The rocket and goodie 10 offsets sit well below the other goodies here, at y
                // -4.09 and y -5.01.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.67f, -4.09f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.84f, -5.01f);
                // -55.39 degrees is the same turn as 304.61, since -55.39 + 360 = 304.61.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, -55.39f);
            }
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.166f, -0.099f);
            // The cape is tilted 22.29 degrees.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(22.29f, Vector3.forward);
        }
        else if (cc.unitSelected == 13) {
            // Character 13 uses the same prefab, with art from folder unit_14.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_14/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_14/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_14/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_14/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_14/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_14/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_14/unit_14_survive_anim");
            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.15f, -2.69f);
                // Soda and goodie 7 share 304.6 degrees, and goodie 8 turns 310.15.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 304.6f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.48f, -1.66f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 304.6f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.98f, -1.32f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 310.15f);
            }
            else if(cc.goodie1BTNSelected==9){ // rocket

                // The rocket and goodie 10 sit above the parent origin here, at y 3.01 and y 2.05,
                // while soda and goodies 7 and 8 sit below it.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.11f, 3.01f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.43f, 2.05f);
                // Goodie 10 uses the rocket's 271 degrees for this character.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.079f, -0.116f);
            // The cape is tilted 43.08 degrees.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(43.08f, Vector3.forward);
            // Only characters 13 and 20 change the cape child's draw order. Both need a
            // SpriteRenderer on the cape's first child, and GetChild(0) throws if the cape has no
            // children. Each call makes a new clone, so this change does not carry over to a later
            // character.
            cc.unitScriptRef.cape.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 40;
            // Sorting order is compared only among renderers in the same sorting layer, so order
            // 40 takes effect against other renderers in layer unit.
            cc.unitScriptRef.cape.GetChild(0).GetComponent<SpriteRenderer>().sortingLayerName = "unit";
        }
        else if (cc.unitSelected == 14) {
            // Character 14 uses the same prefab, with art from folder unit_15.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_15/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_15/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_15/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_15/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_15/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_15/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_15/unit_15_survive_anim");

            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.09f, -0.16f);
                // Angles from 274.71 to 277.41 keep this character's jetpack close to the rocket's
                // 271 degrees.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 274.71f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.25f, -0.15f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 274.71f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.42f, -0.04f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 277.41f);
            }
            else if(cc.goodie1BTNSelected==9){ // rocket

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.94f, 0.04f);
                // The rocket sits almost level with the parent origin, at y 0.04.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.4f, -1.16f);
                // Goodie 10 turns 276.41 degrees at (-4.4, -1.16).
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 276.41f);
            }
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.022f, -0.043f);
            // The cape is tilted 18.9 degrees.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(18.9f, Vector3.forward);
        }
        else if (cc.unitSelected == 15) {
            // Character 15 uses the same prefab, with art from folder unit_16.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_16/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_16/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_16/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_16/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_16/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_16/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_16/unit_16_survive_anim");

            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.41f, 2.43f);
                // Soda, goodie 7 and goodie 8 sit above the parent origin, at y 2.43, 2.16 and
                // 2.77, and share 280.19 degrees.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 280.19f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.38f, 2.16f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 280.19f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-1.75f, 2.77f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 280.19f);
            }
            else if(cc.goodie1BTNSelected==9){ // rocket

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.98f, 1.61f);
                // The rocket sits at (-4.98, 1.61), also above the origin.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.84f, 0.84f);
                // Goodie 10 turns 273.51 degrees at y 0.84.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 273.51f);
            }
            cc.unitScriptRef.cape.localPosition = new Vector2(0.038f, 0.424f);
            // The cape sits at (0.038, 0.424), one of the two branches with both cape coordinates
            // positive, and is tilted 11.079 degrees.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(11.079f, Vector3.forward);
        }
        else if (cc.unitSelected == 16) {
            // Character 16 uses the same prefab, with art from folder unit_17.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_17/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_17/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_17/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_17/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_17/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_17/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_17/unit_17_survive_anim");

            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.75f, -2.11f);
                // -44.02 degrees equals 315.98. Goodie 7 shares it, and goodie 8 below uses
                // -36.19, which equals 323.81.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, -44.02f);
            }
            else if(cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.01f, -1.34f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, -44.02f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.83f, -1.01f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, -36.19f);
            }
            else if(cc.goodie1BTNSelected==9){ // rocket

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.08f, -1.03f);
                // The rocket sits at (-4.08, -1.03) with the usual 271 degrees.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.28f, -2.68f);
                // Goodie 10 writes its angle as 321.8, in the 0 to 360 form.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 321.8f);
            }
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.16f, -0.13f);
            // The cape is tilted 33.08 degrees.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(33.08f, Vector3.forward);
        }
        else if (cc.unitSelected == 17) {
            // Character 17 uses the same prefab, with art from folder unit_18.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_18/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_18/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_18/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_18/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_18/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_18/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_18/unit_18_survive_anim");

            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.07f, -0.68f);
                // Soda and goodie 7 share 295.44 degrees, and goodie 8 turns 300.46.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 295.44f);
            }
            else if( cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.09f, -0.22f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 295.44f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.85f, 0.04f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 300.46f);
            }
            else if( cc.goodie1BTNSelected==9){ // rocket

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.06f, -0.75f);
                // The rocket sits at (-4.06, -0.75) with the usual 271 degrees.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-5.33f, -1.12f);
                // Goodie 10 reaches x -5.33 and turns 281.3 degrees.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 281.3f);
            }
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.228f, -0.01f);
            // The cape is tilted 18.29 degrees.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(18.29f, Vector3.forward);
        }
        else if (cc.unitSelected==18) {
            // Character 18 uses the same prefab, with art from folder unit_19, and is the last
            // branch before the missing value 19.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_19/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_19/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_19/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_19/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_19/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_19/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_19/unit_19_survive_anim");

            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-4.21f, -0.49f);
                // Soda and goodie 7 share 281.3 degrees, the same value character 17 used for
                // goodie 10.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 281.3f);
            }
            else if( cc.goodie1BTNSelected==7){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.31f, -0.31f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 281.3f);
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.61f, -0.04f);
                // Goodie 8 turns 278.83 degrees, a little less than soda and goodie 7.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 278.83f);
            }
            else if( cc.goodie1BTNSelected==9){ // rocket

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.85f, -1.36f);
                // The rocket sits at (-3.85, -1.36) with the usual 271 degrees.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 271f);
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-5.02f, -1.56f);
                // Goodie 10 reaches x -5.02 and turns 283.83 degrees.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 283.83f);
            }
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.186f, -0.038f);
            // The cape is tilted 2.48 degrees.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(2.48f, Vector3.forward);
        }
        else if (cc.unitSelected==20) {

            // Character 20 has a branch while 19 does not. Since the random pick maps 19 to 0,
            // this branch runs when random selection is off with unitSelected 20, or when index 20
            // of boughtCharacter is bought and drawn.
            GameObject prefab = Resources.Load<GameObject>("units/unit_1/unit_1fab");

            GameObject levelClone = Instantiate(prefab, new Vector2(0.0f, 0.0f), Quaternion.identity);



            levelClone.name = "unit_1";
            cc.unit = levelClone.gameObject;
            cc.unitScriptRef = levelClone.gameObject.GetComponent<UnitScript>();
            // Here the folder number equals unitSelected, 20, rather than unitSelected plus one as
            // in the branches above.
            cc.unitScriptRef.unitLaunchSprite = Resources.Load<Sprite>("units/unit_20/launch");
            cc.unitScriptRef.unitSprites[0] = Resources.Load<Sprite>("units/unit_20/hurt_1");
            cc.unitScriptRef.unitSprites[1] = Resources.Load<Sprite>("units/unit_20/hurt_2");


            cc.unitScriptRef.unitSprites[2] = Resources.Load<Sprite>("units/unit_20/hurt_3");
            cc.unitScriptRef.unitSprites[3] = Resources.Load<Sprite>("units/unit_20/hurt_4");
            cc.unitScriptRef.bloodyUnitSprite = Resources.Load<Sprite>("units/unit_20/bloody");
            cc.unitScriptRef.unitSpriteRenderer.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("units/unit_20/unit_20_survive_anim");

            if (cc.goodie1BTNSelected == 0) { // soda

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.03f, -1.53f);
                // Soda and goodie 7 share 311.7 degrees for this character.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 311.7f);
                // Every goodie block of this character sets jetpack_sound to the soda clip,
                // replacing what the top of the method chose. For example, goodie 9 first gets the
                // long rocket clip and ends with soda_sfx.
                AudioController.control.jetpack_sound = Resources.Load<AudioClip>("sounds/soda_sfx");
                // The jetpack renderer moves to order -40 in layer unit, in this branch only.
                // Other characters keep the prefab's sorting for the jetpack.
                cc.unitScriptRef.rocketJetpackStriteRenderer.sortingOrder = -40;
                cc.unitScriptRef.rocketJetpackStriteRenderer.sortingLayerName = "unit";
            }
            else if(cc.goodie1BTNSelected==7){ // jetpack

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.66f, -1.11f);
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 311.7f);
                // As with soda, goodie 7's own jet clip from the top of the method is replaced by
                // the soda clip.
                AudioController.control.jetpack_sound = Resources.Load<AudioClip>("sounds/soda_sfx");
                cc.unitScriptRef.rocketJetpackStriteRenderer.sortingOrder = -40;
                cc.unitScriptRef.rocketJetpackStriteRenderer.sortingLayerName = "unit";
            }
            else if(cc.goodie1BTNSelected==8){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-2.01f, -0.83f);
                // Goodie 8 turns 323.65 degrees, more than the 311.7 of soda and goodie 7.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 323.65f);
                // Goodie 8's jet clip is replaced by the soda clip here as well.
                AudioController.control.jetpack_sound = Resources.Load<AudioClip>("sounds/soda_sfx");
                cc.unitScriptRef.rocketJetpackStriteRenderer.sortingOrder = -40;
                cc.unitScriptRef.rocketJetpackStriteRenderer.sortingLayerName = "unit";
            }
            else if(cc.goodie1BTNSelected==9){ // rocket

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.62f, -0.47f);
                // The rocket uses 277.7 degrees, not the 271 used for the rocket by characters 4
                // to 18.
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 277.7f);
                // The long rocket clip chosen at the top is replaced by the soda clip here.
                AudioController.control.jetpack_sound = Resources.Load<AudioClip>("sounds/soda_sfx");
                cc.unitScriptRef.rocketJetpackStriteRenderer.sortingOrder = -40;
                cc.unitScriptRef.rocketJetpackStriteRenderer.sortingLayerName = "unit";
            }
            else if(cc.goodie1BTNSelected==10){

                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localPosition = new Vector2(-3.62f, -2.42f);
                // Goodie 10 turns 310.2 degrees at (-3.62, -2.42).
                cc.unitScriptRef.rocketJetpackStriteRenderer.transform.localEulerAngles = new Vector3(0, 0, 310.2f);
                // Goodie 10's clip is also replaced by the soda clip, so for this character every
                // listed goodie ends with the same sound.
                AudioController.control.jetpack_sound = Resources.Load<AudioClip>("sounds/soda_sfx");
                cc.unitScriptRef.rocketJetpackStriteRenderer.sortingOrder = -40;
                // For a goodie value outside 0, 7, 8, 9 and 10, none of these blocks runs and the
                // jetpack keeps the prefab's sorting and the clip from the top.
                cc.unitScriptRef.rocketJetpackStriteRenderer.sortingLayerName = "unit";
            }
            cc.unitScriptRef.cape.localPosition = new Vector2(-0.125f, -0.019f);
            // The cape keeps no tilt, like characters 0 to 3.
            cc.unitScriptRef.cape.localRotation = Quaternion.AngleAxis(0f, Vector3.forward);
            // The cape child drops to order -60, below the jetpack's -40 in the same layer, so the
            // jetpack draws over the cape when one of the listed goodies set that order.
            cc.unitScriptRef.cape.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = -60;
            // Both cape renderer fields are set together so that the order -60 is compared within
            // layer unit.
            cc.unitScriptRef.cape.GetChild(0).GetComponent<SpriteRenderer>().sortingLayerName = "unit";
        }

    }
}
