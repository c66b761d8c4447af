/*
 * Sets up a run and drives its timed effects: it spawns the selected cannon prefab, rolls a
 * background level and loads its cloud and bush sprites into GroundAndSkyRef, and runs coroutines
 * for bird bursts, unit tinting, fire burn-down, the nuke and two goodies. Several coroutines
 * restart themselves once per step instead of looping, and those started by string name can be
 * halted with StopCoroutine by that name. State is shared through cc, guiRef, GroundAndSkyRef,
 * lightness_enabled, superSpawnerBool and the two firecolorupdater fields. TurnFireWeaker must
 * seed the firecolorupdater values before settingFireWeaker starts subtracting from them.
 */
using UnityEngine;
using System.Collections;

public partial class GameLevelController : MonoBehaviour {

    /// <summary>
    /// Maps cc.cannonSelected 0–9 to a prefab under Resources, spawns it, names it and stores it in
    /// cc.cannonRef. Only indices 0 and 1 also hand guiRef the CannonScript component. A value
    /// outside 0–9 spawns nothing and leaves cc.cannonRef as it was.
    /// </summary>
    void Set_Cannon(){

       if(cc.cannonSelected == 0){
        cannonObj = Resources.Load<GameObject>("cannons/cannon_1/cannon_1fab");        
        GameObject go = (GameObject)Instantiate(cannonObj, new Vector2(0,0), Quaternion.identity);
        go.name = "cannon1";
        cc.cannonRef = go;
        guiRef.cannonRef = go.GetComponent<CannonScript>();
       }
       else if(cc.cannonSelected == 1){
        cannonObj = Resources.Load<GameObject>("cannons/cannon_2/cannon_2fab");        
        GameObject go = (GameObject)Instantiate(cannonObj, new Vector2(0,0), Quaternion.identity);
        go.name = "cannon2";
        cc.cannonRef = go;
        guiRef.cannonRef = go.GetComponent<CannonScript>();
       }
       else if(cc.cannonSelected == 2){
        cannonObj = Resources.Load<GameObject>("cannons/cannon_3/cannon_3fab");        
        // Spawn points differ per cannon; this one is the only one offset on both axes.
        GameObject go = (GameObject)Instantiate(cannonObj, new Vector2(1.19f,2.51f), Quaternion.identity);
        go.name = "cannon3";
        cc.cannonRef = go;
       }
       else if(cc.cannonSelected == 3){
        cannonObj = Resources.Load<GameObject>("cannons/cannon_4/cannon_4fab");        
        GameObject go = (GameObject)Instantiate(cannonObj, new Vector2(0,0), Quaternion.identity);
        go.name = "cannon4";
        cc.cannonRef = go;
       }
       else if(cc.cannonSelected == 4){
        cannonObj = Resources.Load<GameObject>("cannons/cannon_5/cannon_5fab");        
        GameObject go = (GameObject)Instantiate(cannonObj, new Vector2(2.52f,0), Quaternion.identity);
        go.name = "cannon5";
        cc.cannonRef = go;
        // Only this branch switches on a per-cannon script of the new copy.
        go.GetComponent<cannon_5Script>().enabled = true;
       }
       else if(cc.cannonSelected == 5){
        cannonObj = Resources.Load<GameObject>("cannons/cannon_6/cannon_6fab");        
        GameObject go = (GameObject)Instantiate(cannonObj, new Vector2(0,0), Quaternion.identity);
        go.name = "cannon6";
        cc.cannonRef = go;
       }
       else if(cc.cannonSelected == 6){
        cannonObj = Resources.Load<GameObject>("cannons/cannon_7/cannon_7fab");        
        GameObject go = (GameObject)Instantiate(cannonObj, new Vector2(0,0), Quaternion.identity);
        go.name = "cannon7";
        cc.cannonRef = go;
       }          
       else if(cc.cannonSelected == 7){
        cannonObj = Resources.Load<GameObject>("cannons/cannon_8/cannon_8fab");        
        GameObject go = (GameObject)Instantiate(cannonObj, new Vector2(-1.61f,0f), Quaternion.identity);
        go.name = "cannon8";
        cc.cannonRef = go;
       }
       else if(cc.cannonSelected == 8){
        cannonObj = Resources.Load<GameObject>("cannons/cannon_9/cannon_9fab");        
        GameObject go = (GameObject)Instantiate(cannonObj, new Vector2(-1.78f,0f), Quaternion.identity);
        go.name = "cannon9";
        cc.cannonRef = go;
       }
       else if(cc.cannonSelected == 9){
        cannonObj = Resources.Load<GameObject>("cannons/cannon_10/cannon_10fab");        
        GameObject go = (GameObject)Instantiate(cannonObj, new Vector2(-1.5f,0f), Quaternion.identity);
        go.name = "cannon10";
        cc.cannonRef = go;
       }               


    }
    /// <summary>
    /// Rolls a level from 1 to 5, then fills GroundAndSkyRef with that level's parallax speed,
    /// cloud height floor, cloud sprites and tint, and bush sprites.
    /// </summary>
    void LevelSpritesSetter(){


        // The int overload of Random.Range excludes the max, so the roll is 0–99 and the bands
        // give 35, 20, 20, 15 and 10 percent. A roll of 60 lands in the 55–74 band, so level 3.
        int generateLvl = Random.Range(0,100);
        if(generateLvl >= 0 && generateLvl < 35){cc.levelSelected = 1;}
        else if(generateLvl >= 35 && generateLvl < 55){cc.levelSelected = 2;}
        else if(generateLvl >= 55 && generateLvl < 75){cc.levelSelected = 3;}
        else if(generateLvl >= 75 && generateLvl < 90){cc.levelSelected = 4;}
        else if(generateLvl >= 90 && generateLvl < 100){cc.levelSelected = 5;}
        // A distance record below 5 forces level 1 whatever the roll was.
        if(cc.distanceRecord < 5){cc.levelSelected = 1;}


        if(cc.levelSelected == 1){

         // The stored parallax value is scaled by 0.01, so a stored 50 becomes 0.5. This write
         // goes through cc's GroundAndSkyRef, while the other fields go through this controller's
         // own reference.
         cc.GroundAndSkyRef.GetComponent<GroundAndSky>().mountainsParallaxSpeed = cc.mountain_parallax_lvl_1 * 0.01f;
         GroundAndSkyRef.clouds_lowest_possible_y_pos = 16;

                 GroundAndSkyRef.cloudSprites = new Sprite[2];
                 GroundAndSkyRef.cloudSprites[0]= Resources.Load<Sprite>("sprites/bgitems/l1_cloud_1");
                 GroundAndSkyRef.cloudSprites[1]= Resources.Load<Sprite>("sprites/bgitems/l1_cloud_2");
                 GroundAndSkyRef.cloud_lvl_color = hexColor(255, 255, 255, 50);

                 GroundAndSkyRef.treesAndBushesSprites = new Sprite[5];
                 GroundAndSkyRef.treesAndBushesSprites[0]= Resources.Load<Sprite>("sprites/bgitems/l1_bush_1");
                 GroundAndSkyRef.treesAndBushesSprites[1]= Resources.Load<Sprite>("sprites/bgitems/l1_bush_2");
                 GroundAndSkyRef.treesAndBushesSprites[2]= Resources.Load<Sprite>("sprites/bgitems/l1_bush_3");
                 GroundAndSkyRef.treesAndBushesSprites[3]= Resources.Load<Sprite>("sprites/bgitems/l1_bush_4");
                 GroundAndSkyRef.treesAndBushesSprites[4]= Resources.Load<Sprite>("sprites/bgitems/l1_bush_5");


        }else if(cc.levelSelected == 2){

         cc.GroundAndSkyRef.GetComponent<GroundAndSky>().mountainsParallaxSpeed = cc.mountain_parallax_lvl_2 * 0.01f;
         GroundAndSkyRef.clouds_lowest_possible_y_pos = 12;

                 // Each cloud array is sized to exactly the sprites loaded, so readers see length
                 // 2 or 3 depending on the level.
                 GroundAndSkyRef.cloudSprites = new Sprite[3];
                 GroundAndSkyRef.cloudSprites[0]= Resources.Load<Sprite>("sprites/bgitems/l2_cloud_1");
                 GroundAndSkyRef.cloudSprites[1]= Resources.Load<Sprite>("sprites/bgitems/l2_cloud_2");
                 GroundAndSkyRef.cloudSprites[2]= Resources.Load<Sprite>("sprites/bgitems/l2_cloud_3");
                 GroundAndSkyRef.cloud_lvl_color = Color.white;

                 GroundAndSkyRef.treesAndBushesSprites = new Sprite[5];
                 GroundAndSkyRef.treesAndBushesSprites[0]= Resources.Load<Sprite>("sprites/bgitems/l2_bush_1");
                 GroundAndSkyRef.treesAndBushesSprites[1]= Resources.Load<Sprite>("sprites/bgitems/l2_bush_2");
                 GroundAndSkyRef.treesAndBushesSprites[2]= Resources.Load<Sprite>("sprites/bgitems/l2_bush_3");
                 GroundAndSkyRef.treesAndBushesSprites[3]= Resources.Load<Sprite>("sprites/bgitems/l2_bush_4");
                 GroundAndSkyRef.treesAndBushesSprites[4]= Resources.Load<Sprite>("sprites/bgitems/l2_bush_5");


        }else if(cc.levelSelected == 3){

         cc.GroundAndSkyRef.GetComponent<GroundAndSky>().mountainsParallaxSpeed = cc.mountain_parallax_lvl_3 * 0.01f;
         GroundAndSkyRef.clouds_lowest_possible_y_pos = 16;

                 GroundAndSkyRef.cloudSprites = new Sprite[2];
                 GroundAndSkyRef.cloudSprites[0]= Resources.Load<Sprite>("sprites/bgitems/l3_cloud_1");
                 GroundAndSkyRef.cloudSprites[1]= Resources.Load<Sprite>("sprites/bgitems/l3_cloud_2");
                 
                 // Only levels 3 and 4 also recolor special_cloud to the level's cloud tint.
                 GroundAndSkyRef.cloud_lvl_color = hexColor(65, 76, 91, 255);
                 GroundAndSkyRef.special_cloud.GetComponent<SpriteRenderer>().color = GroundAndSkyRef.cloud_lvl_color;

                 GroundAndSkyRef.treesAndBushesSprites = new Sprite[5];
                 GroundAndSkyRef.treesAndBushesSprites[0]= Resources.Load<Sprite>("sprites/bgitems/l3_bush_1");
                 GroundAndSkyRef.treesAndBushesSprites[1]= Resources.Load<Sprite>("sprites/bgitems/l3_bush_2");
                 GroundAndSkyRef.treesAndBushesSprites[2]= Resources.Load<Sprite>("sprites/bgitems/l3_bush_3");
                 GroundAndSkyRef.treesAndBushesSprites[3]= Resources.Load<Sprite>("sprites/bgitems/l3_bush_4");
                 GroundAndSkyRef.treesAndBushesSprites[4]= Resources.Load<Sprite>("sprites/bgitems/l3_bush_5");


        }else if(cc.levelSelected == 4){

         cc.GroundAndSkyRef.GetComponent<GroundAndSky>().mountainsParallaxSpeed = cc.mountain_parallax_lvl_4 * 0.01f;
         GroundAndSkyRef.clouds_lowest_possible_y_pos = 16;

                 GroundAndSkyRef.cloudSprites = new Sprite[2];
                 // Level 4 reuses the level 3 cloud sprites, and level 5 reuses level 2's.
                 GroundAndSkyRef.cloudSprites[0]= Resources.Load<Sprite>("sprites/bgitems/l3_cloud_1");
                 GroundAndSkyRef.cloudSprites[1]= Resources.Load<Sprite>("sprites/bgitems/l3_cloud_2");
                 
                 GroundAndSkyRef.cloud_lvl_color = hexColor(89, 90, 176, 160);
                 GroundAndSkyRef.special_cloud.GetComponent<SpriteRenderer>().color = GroundAndSkyRef.cloud_lvl_color;

                 // Levels 4 and 5 have four bushes, so this array has length 4 instead of 5.
                 GroundAndSkyRef.treesAndBushesSprites = new Sprite[4];
                 GroundAndSkyRef.treesAndBushesSprites[0]= Resources.Load<Sprite>("sprites/bgitems/l4_bush_1");
                 GroundAndSkyRef.treesAndBushesSprites[1]= Resources.Load<Sprite>("sprites/bgitems/l4_bush_2");
                 GroundAndSkyRef.treesAndBushesSprites[2]= Resources.Load<Sprite>("sprites/bgitems/l4_bush_3");
                 GroundAndSkyRef.treesAndBushesSprites[3]= Resources.Load<Sprite>("sprites/bgitems/l4_bush_4");


        }else if(cc.levelSelected == 5){

         cc.GroundAndSkyRef.GetComponent<GroundAndSky>().mountainsParallaxSpeed = cc.mountain_parallax_lvl_5 * 0.01f;
         GroundAndSkyRef.clouds_lowest_possible_y_pos = 23;

             GroundAndSkyRef.cloudSprites = new Sprite[3];
             GroundAndSkyRef.cloudSprites[0]= Resources.Load<Sprite>("sprites/bgitems/l2_cloud_1");
             GroundAndSkyRef.cloudSprites[1]= Resources.Load<Sprite>("sprites/bgitems/l2_cloud_2");
             GroundAndSkyRef.cloudSprites[2]= Resources.Load<Sprite>("sprites/bgitems/l2_cloud_3");
             GroundAndSkyRef.cloud_lvl_color = hexColor(255, 255, 255, 255);

                 GroundAndSkyRef.treesAndBushesSprites = new Sprite[4];
                 GroundAndSkyRef.treesAndBushesSprites[0]= Resources.Load<Sprite>("sprites/bgitems/l5_bush_1");
                 GroundAndSkyRef.treesAndBushesSprites[1]= Resources.Load<Sprite>("sprites/bgitems/l5_bush_2");
                 GroundAndSkyRef.treesAndBushesSprites[2]= Resources.Load<Sprite>("sprites/bgitems/l5_bush_3");
                 GroundAndSkyRef.treesAndBushesSprites[3]= Resources.Load<Sprite>("sprites/bgitems/l5_bush_4");


        }
        // GroundAndSky is switched on only after every field for the chosen level is filled in.
        GroundAndSkyRef.enabled = true;

    }


/// <summary>
/// Holds superSpawnerBool true during a burst of 5 to 19 birds, one every 0.1 s, then for another
/// 2.2 s. With 10 birds that is about 3.2 s. A step where the unit is above y 400, dead, or the
/// game is over spawns nothing, but it still uses up one of the counted slots.
/// </summary>
IEnumerator BirdSpawnAllower(){
superSpawnerBool = true;
int randomnumofbirds = Random.Range(5, 20);
for(int i=0; i<randomnumofbirds; i++){

yield return new WaitForSeconds(0.1f);

if(cc.unit.transform.position.y < 400f && !cc.unitScriptRef.dead && !cc.gameOver){

// The bird first appears two units past the camera's right-hand mark at the unit's height. It is
// repositioned just below.
GameObject go = (GameObject)Instantiate(enemy_32, 
new Vector2(
Camera.main.transform.position.x + (cc.cameraDivided + 2f), 
cc.unit.transform.position.y
), Quaternion.identity);
go.name = "enemy_32";


// The bird is placed 26 units ahead along the unit's direction of travel, with ±5 jitter on each
// axis. For a velocity of (3,4), normalized to (0.6,0.8), the offset is (15.6, 20.8) before
// jitter. A zero velocity normalizes to zero, so the bird lands within 5 units of the unit.
Vector2 differenceNorm = cc.unitScriptRef.rb.velocity.normalized;

go.transform.position = new Vector2(
cc.unit.transform.position.x + (differenceNorm.x * 26f) + Random.Range(-5f, 5f), 
cc.unit.transform.position.y + (differenceNorm.y * 26f) + Random.Range(-5f, 5f)
);
// Restarts the animation from its first frame on whichever layer holds that state (-1).
go.GetComponent<Animator>().Play("enemy_12Animation", -1, 0f);
go.GetComponent<Animator>().speed = 1f;


//fixed Pos
if(go.transform.position.y < 10f){
// Birds are kept at y 10 or higher.
go.transform.position = new Vector2(go.transform.position.x, 10f);
// A bird clamped to y 10 that ended up left of camera x plus cameraDivided is moved back to the
// right-hand spawn point.
if(go.transform.position.x < Camera.main.transform.position.x + (cc.cameraDivided)){
go.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f), 10f);
}
}


}



}
yield return new WaitForSeconds(2.2f);      
superSpawnerBool = false;


}



/// <summary>
/// Started by name so that other code can stop it with StopCoroutine by the same string.
/// </summary>
public void TurnUnitGreyAfterExplosionFunc(){ StartCoroutine("TurnUnitGreyAfterExplosion");
}
/// <summary>
/// Stops any fade in progress so it cannot lighten the unit during the grey hold. It then tints the
/// unit dark grey for 0.5 s and hands off to the fade.
/// </summary>
IEnumerator TurnUnitGreyAfterExplosion(){
StopCoroutine("setColorBackToWhite");

cc.unitScriptRef.unitSpriteRenderer.color = new Color(0.2f, 0.2f, 0.2f, 1f);
yield return new WaitForSeconds(0.5f);
StartCoroutine("setColorBackToWhite");

}

/// <summary>
/// Each step waits 0.01 s, moves the tint toward white by Time.deltaTime*4, and starts a fresh copy
/// of itself by name. At 60 fps that factor is about 0.067, closing roughly 6.7% of the gap per
/// step. The chain ends once the color compares equal to white, or when
/// StopCoroutine("setColorBackToWhite") is called.
/// </summary>
IEnumerator setColorBackToWhite(){
yield return new WaitForSeconds(0.01f);
if(cc.unitScriptRef.unitSpriteRenderer.color != Color.white){

cc.unitScriptRef.unitSpriteRenderer.color = Color.Lerp(cc.unitScriptRef.unitSpriteRenderer.color, Color.white, Time.deltaTime * 4f);


StartCoroutine("setColorBackToWhite");
}
}



/// <summary>
/// Restarting the burn-down first stops any running chain, so two chains never subtract from the
/// fire alpha in the same frame. Stopping and restarting the nuke routine makes a second nuke reset
/// the full 6 s window.
/// </summary>
public void Use_Nuke(){


StopCoroutine("settingFireWeaker");
if(cc.unitScriptRef.isOnFire){
StartCoroutine("settingFireWeaker");
}



StopCoroutine("Use_Nuke_Routine");
StopCoroutine("setColorBackToWhite");
StartCoroutine("Use_Nuke_Routine");

}

/// <summary>
/// For 6 s the unit is near black, its CircleCollider2D is off and enemy spawning is blocked.
/// Afterwards both are restored and the tint eases toward white.
/// </summary>
IEnumerator Use_Nuke_Routine(){
cc.how_many_times_has_used_nukes_in_current_launch++;
cc.allowed_to_spawn_enemies = false;
cc.unit.GetComponent<CircleCollider2D>().enabled = false;
cc.unitScriptRef.unitSpriteRenderer.color = new Color(0.1f, 0.1f, 0.1f, 1f);   
yield return new WaitForSeconds(6f);
 
cc.allowed_to_spawn_enemies = true; 
cc.unit.GetComponent<CircleCollider2D>().enabled = true;


// Each 0.01 s wait lasts at least one frame, so at 60 fps these 500 steps take about 8.3 s. Each
// step closes Time.deltaTime*0.5 of the remaining gap to white.
for(int i=0; i<500; i++){

cc.unitScriptRef.unitSpriteRenderer.color = Color.Lerp(cc.unitScriptRef.unitSpriteRenderer.color, Color.white, Time.deltaTime * 0.5f);

yield return new WaitForSeconds(0.01f);
}

}

public void TurnFireWeakerFunc(){ StartCoroutine("TurnFireWeaker");
}


/// <summary>
/// Lights the fire at full strength and resets the alpha trackers to match. Any earlier burn-down
/// is stopped first, so a new ignition starts from 1.0. The burn-down begins after a 0.5 s hold.
/// </summary>
IEnumerator TurnFireWeaker(){

StopCoroutine("settingFireWeaker");

cc.unitScriptRef.fire.color = new Color(1f, 1f, 1f, 1f);
cc.unitScriptRef.fireGlow.color = new Color(1f, 1f, 1f, 0.18f);
cc.unitScriptRef.unitSpriteRenderer.color = new Color(0.2f, 0.2f, 0.2f, 1f);

// settingFireWeaker subtracts from these trackers, so they must be set before it starts.
firecolorupdater_1 = 1f;
firecolorupdater_2 = 0.18f;


cc.unitScriptRef.isOnFire = true;
cc.unitScriptRef.fire.GetComponent<AudioSource>().volume = 1f;

yield return new WaitForSeconds(0.5f);
StartCoroutine("settingFireWeaker");

}


/// <summary>
/// Burns the fire down once per frame. Both alphas fall by 0.35 per second, so the flame at 1.0
/// lasts about 2.9 s and the glow at 0.18 reaches zero after about 0.5 s. The unit is held grey for
/// the whole burn.
/// </summary>
IEnumerator settingFireWeaker(){
yield return new WaitForEndOfFrame();



    // The loop tests the flame's actual alpha, not the glow tracker. The glow tracker therefore
    // keeps falling after it passes zero.
    if(cc.unitScriptRef.fire.color.a > 0.01f){
        cc.unitScriptRef.unitSpriteRenderer.color = new Color(0.2f, 0.2f, 0.2f, 1f);
        
        firecolorupdater_1 -= Time.deltaTime * 0.35f;
        cc.unitScriptRef.fire.color = new Color(1f, 1f, 1f, firecolorupdater_1);

        firecolorupdater_2 -= Time.deltaTime * 0.35f;
        cc.unitScriptRef.fireGlow.color = new Color(1f, 1f, 1f, firecolorupdater_2);


        
        // The fire sound's volume follows the flame alpha, so the sound fades with the flame.
        cc.unitScriptRef.fire.GetComponent<AudioSource>().volume = firecolorupdater_1;
        // A fresh copy is started by name each frame, so StopCoroutine("settingFireWeaker") in
        // Use_Nuke or TurnFireWeaker ends the chain.
        StartCoroutine("settingFireWeaker");
    }else{


        // At 0.01 alpha or less, the fire is cleared and deactivated and isOnFire drops. The unit
        // then goes through the grey hold and fade back to white.
        cc.unitScriptRef.fire.color = Color.clear;
        cc.unitScriptRef.fireGlow.color = Color.clear;
        cc.unitScriptRef.isOnFire = false;
        cc.unitScriptRef.fire.gameObject.SetActive(false);
        TurnUnitGreyAfterExplosionFunc();

    }


}


/// <summary>
/// Started from an IEnumerator, not by name, so no StopCoroutine string in this class can halt it.
/// </summary>
public void UseStrongBulletsGoodie(){StartCoroutine(Strong_Bullets_Timer());}

/// <summary>
/// Boosts gun force for cc.booster_4_active_time, then blinks the goodie icon six times over 2.4 s
/// before clearing the boost. The boost is gunForceX times the multiplier divided by 100: a
/// gunForceX of 10 with a multiplier of 150 gives 15.
/// </summary>
IEnumerator Strong_Bullets_Timer(){
cc.unitScriptRef.guns_soundsource.PlayOneShot(AudioController.control.critical_bullet_sound);
cc.critical_bullets_currently_active = true;
float rememberscale = guiRef.goodieIcon4.transform.parent.localScale.x;
guiRef.goodieIcon4.transform.parent.transform.GetComponent<Animator>().enabled = true;
cc.unitScriptRef.gunForceBenifit = cc.gunForceX * (cc.booster_4_buller_power_multiplier * 0.01f);
yield return new WaitForSeconds(cc.booster_4_active_time);

for(int i=0; i<6; i++){
yield return new WaitForSeconds(0.2f);
guiRef.goodieIcon4.enabled = false;
guiRef.goodie4LifesTXT.enabled = false;
yield return new WaitForSeconds(0.2f);
guiRef.goodieIcon4.enabled = true;
guiRef.goodie4LifesTXT.enabled = true;
}
cc.unitScriptRef.gunForceBenifit = 0f;
guiRef.goodieIcon4.transform.parent.transform.GetComponent<Animator>().enabled = false;
// The Animator is stopped wherever its clip was, so the scale is set back to the remembered x on
// all three axes.
guiRef.goodieIcon4.transform.parent.localScale = Vector3.one * rememberscale;
cc.critical_bullets_currently_active = false;

// With no charges left, the icon is dimmed to 0.3 alpha and the charge count is hidden.
if(cc.GUIScriptRef.goodie4Lifes <= 0){
cc.GUIScriptRef.goodieIcon4.color = new Color(1f, 1f, 1f, 0.3f);
cc.GUIScriptRef.goodie4LifesTXT.gameObject.SetActive(false);
}
}


/// <summary>
/// Swaps in the cape and launch sprite and relaunches the unit from its current speed. It then
/// starts a fall-speed cap for cc.booster_1_lightness_active_time plus a 2.4 s blink.
/// </summary>
public IEnumerator UseGoodieLightnessRoutine(){
float rememberscale = guiRef.goodieIcon4.transform.parent.localScale.x;
guiRef.goodieIcon4.transform.parent.transform.GetComponent<Animator>().enabled = true;
lightness_enabled = true;
cc.unitScriptRef.cape.gameObject.SetActive(true);
cc.unitScriptRef.unitSpriteRenderer.sprite = cc.unitScriptRef.unitLaunchSprite;
float remember_angular_velocity = cc.unitScriptRef.rb.angularVelocity;
Vector2 rememberVelocity = cc.unitScriptRef.rb.velocity;
cc.unitScriptRef.rb.velocity = new Vector2(0,0);
// Velocity is zeroed first so the impulse replaces the current motion. A velocity of (10,-5) gives
// an impulse of (90,-20).
cc.unitScriptRef.rb.AddForce(new Vector2(50f + (rememberVelocity.x * 4f), rememberVelocity.y * 4f), ForceMode2D.Impulse); 
cc.unitScriptRef.unit_soundsource.PlayOneShot(AudioController.control.boostSound);
// LightessEnabled runs only while lightness_enabled is true, so that flag must be set before this
// call.
StartCoroutine(LightessEnabled());


yield return new WaitForSeconds(cc.booster_1_lightness_active_time);


for(int i=0; i<6; i++){
yield return new WaitForSeconds(0.2f);
guiRef.goodieIcon4.enabled = false;
guiRef.goodie4LifesTXT.enabled = false;    
cc.unitScriptRef.cape.gameObject.SetActive(false);
yield return new WaitForSeconds(0.2f);
guiRef.goodieIcon4.enabled = true;
guiRef.goodie4LifesTXT.enabled = true;


// The cape blinks with the icon but is shown again only while the game is running and the unit is
// visible.
if(!cc.gameOver && cc.unitScriptRef.unitSpriteRenderer.enabled){
cc.unitScriptRef.cape.gameObject.SetActive(true);

}


}

lightness_enabled = false;
cc.unitScriptRef.cape.gameObject.SetActive(false);

    // The saved spin is restored only when the game is running and spearArrowRef is null.
    if(!cc.gameOver && cc.unitScriptRef.spearArrowRef == null){
       cc.unitScriptRef.rb.angularVelocity = remember_angular_velocity; 
    }

if(cc.GUIScriptRef.goodie4Lifes <= 0){
cc.GUIScriptRef.goodieIcon4.color = new Color(1f, 1f, 1f, 0.3f);
cc.GUIScriptRef.goodie4LifesTXT.gameObject.SetActive(false);
}

// The unit's gravity scale ends set to cc.unit_gravity.
cc.unitScriptRef.rb.gravityScale = cc.unit_gravity;
guiRef.goodieIcon4.transform.parent.transform.GetComponent<Animator>().enabled = false;
guiRef.goodieIcon4.transform.parent.localScale = Vector3.one * rememberscale;
}



/// <summary>
/// While lightness_enabled holds, each step of at least 0.01 s limits the fall speed to 2.8. During
/// a fall it also eases spin toward zero and rotation toward upright, both by Time.deltaTime*6.
/// </summary>
public IEnumerator LightessEnabled()
{
// The flag is checked before the wait, so one more capping step can run after it is cleared.
if(lightness_enabled)
{
yield return new WaitForSeconds(0.01f);

    
    if(cc.unitScriptRef.rb.velocity.y <= -2.8f)
    {
        cc.unitScriptRef.rb.velocity = new Vector2(cc.unitScriptRef.rb.velocity.x, -2.8f);
        cc.unitScriptRef.rb.angularVelocity = Mathf.Lerp(cc.unitScriptRef.rb.angularVelocity, 0, Time.deltaTime * 6);
        cc.unit.transform.rotation = Quaternion.Lerp(cc.unit.transform.rotation, Quaternion.Euler(0f, 0f, 0f), (Time.deltaTime * 6f));
    }


// Started from an IEnumerator, so clearing lightness_enabled is what ends this chain.
StartCoroutine(LightessEnabled());
}
}


}
