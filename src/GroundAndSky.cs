/*
 * Scrolls and dresses the scenery behind a moving unit. Three ground tiles and three mountain
 * strips are recycled from behind the camera to in front of it, a small pool of objects is reused
 * as trees, clouds or planets depending on altitude, and a sky material's colours follow the
 * camera's height. Start caches renderers, loads level sprites through SetUpMountains, lays
 * everything out through ResetPositions and launches one self-restarting background coroutine
 * chosen by GameInfoController.control.levelSelected. FixedUpdate then recycles ground, culls pool
 * objects, moves planets and mountains by the camera's movement, and stores the camera position
 * that the next step's movement is measured from. The public ActivateTreeOrBush fills one free
 * pool slot for a given position, and Align_Ground_on_Game_Over lays the ground around the unit
 * once and then disables this component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Needs exactly three entries in MOUNTAINS and at least three in treesAndBushes, because both are
/// indexed 0 to 2 directly in Start, FixedUpdate and the level updaters.
/// </summary>
public class GroundAndSky : MonoBehaviour
{
    /// <summary>
    /// Shared y of the ground tiles, read from ground1 in Start. Every ground placement in this
    /// class reuses it, so the tiles never change height.
    /// </summary>
    float _yPosGround;
    float _yPosCol;
    /// <summary>
    /// The three ground tiles form a loop. Each one is moved ahead of the tile before it in the
    /// order 1 after 3, 2 after 1, 3 after 2.
    /// </summary>
    public GameObject ground1;
    public GameObject ground2;
    public GameObject ground3;

    /// <summary>
    /// Set only by Align_Ground_on_Game_Over. When no tile is strictly nearest, it keeps its
    /// earlier value, which is null until the first assignment.
    /// </summary>
    public GameObject ground_closest_to_unit;

    public SpriteRenderer ground1_sr;
    public SpriteRenderer ground2_sr;
    public SpriteRenderer ground3_sr;
    /// <summary>
    /// Half the rendered width of each tile, measured in Start and ResetPositions. Twice this value
    /// is one tile width, and most spacing uses _ground1Offset for all three tiles.
    /// </summary>
    float _ground1Offset;
    float _ground2Offset;
    float _ground3Offset;

    /// <summary>
    /// Sprites loaded by SetUpMountains for the chosen level and swapped onto the mountains by the
    /// level updaters. The alt pair is loaded only on level 1.
    /// </summary>
    Sprite _bg_1;
    Sprite _bg_2;
    Sprite _bg_3;
    Sprite _bg_2alt;
    Sprite _bg_3alt;

    /// <summary>
    /// Sky material whose _Color, _Color2 and _Scale properties BackgroundGradient blends between
    /// altitude bands.
    /// </summary>
    public Material SkyMaterial;

    /// <summary>
    /// Altitude bands for BackgroundGradient. colorSegments serves level 1 and the numbered lists
    /// serve levels 2 to 5, each passed to the matching updater in Start.
    /// </summary>
    public List<ColorSegment> colorSegments;
    public List<ColorSegment> colorSegmentsLVL_2;
    public List<ColorSegment> colorSegmentsLVL_3;
    public List<ColorSegment> colorSegmentsLVL_4;
    public List<ColorSegment> colorSegmentsLVL_5;

    /// <summary>
    /// Shared pool that serves as trees or bushes near the ground, clouds at middle heights and
    /// planets in space. An object counts as free while it is inactive.
    /// </summary>
    public GameObject[] treesAndBushes;
    /// <summary>
    /// A single extra cloud, placed ahead of the unit by ActivateTreeOrBush whenever it is inactive
    /// and the unit is below 930.
    /// </summary>
    public GameObject special_cloud;
    public SpriteRenderer special_cloud_sr;

    /// <summary>
    /// Cloud tint on a 0 to 255 scale plus the alpha used at low altitude, all set per level in
    /// Start. For levels outside 1 to 5 these keep their default of zero.
    /// </summary>
    float cloud_hex_color_r;
    float cloud_hex_color_g;
    float cloud_hex_color_b;
    float cloud_alpha_max_no_alpha;
    /// <summary>
    /// Turns unit height into the Lerp factor that fades cloud alpha toward 30. Larger values reach
    /// the faint end at a lower height.
    /// </summary>
    float cloud_alpha_multiplier_custom_for_each_level;
    /// <summary>
    /// Lowest y for clouds. Both the special cloud and pool clouds are raised to this value if
    /// their random placement lands below it.
    /// </summary>
    public float clouds_lowest_possible_y_pos;

    /// <summary>
    /// Ground-level y for trees and bushes, copied from the first pool object in Start before
    /// anything moves.
    /// </summary>
    float treesAndBushesPos;
    /// <summary>
    /// Cloud sprites, picked at random for both the special cloud and pool clouds.
    /// </summary>
    public Sprite[] cloudSprites;
    /// <summary>
    /// Last tint computed by ActivateTreeOrBush. It is overwritten on each cloud spawn.
    /// </summary>
    public Color cloud_lvl_color;
    public Sprite[] treesAndBushesSprites;
    /// <summary>
    /// Rebuilt in Start with one renderer per pool object, in the same order as treesAndBushes.
    /// </summary>
    public SpriteRenderer[] treesAndBushes_sr;
    /// <summary>
    /// Planet sprites. ActivateTreeOrBush picks among indices 0 to 3 and FixedUpdate compares
    /// against the same four, so at least four entries are needed.
    /// </summary>
    public Sprite[] planets;
    public Material galaxylight;
    public Material diffuse;

    /// <summary>
    /// Camera position stored at the end of the previous FixedUpdate in which the camera had moved.
    /// </summary>
    Vector2 previousPos;
    /// <summary>
    /// Camera movement since previousPos, recomputed each FixedUpdate while the unit exists. It
    /// scales planet and mountain parallax, and its direction aims planet spawns.
    /// </summary>
    public Vector2 difference;
    /// <summary>
    /// Unit position at the last planet spawn. It starts at the origin, so the first planet needs
    /// the unit more than 200 units from (0, 0).
    /// </summary>
    Vector2 lastPositionSinceLastSpawnedPlanet;

    /// <summary>
    /// The three mountain strips, recycled in a loop. Their transform names record which sprite
    /// variant each one shows, and the level 1 and level 3 updaters read those names to choose the
    /// next variant.
    /// </summary>
    public GameObject[] MOUNTAINS;
    public SpriteRenderer[] MOUNTAINS_sr;

    /// <summary>
    /// z for pool objects: ground1's z plus 0.5, taken in Start before ResetPositions moves the
    /// tiles to z 0.
    /// </summary>
    private float zPosForBushes;
    /// <summary>
    /// Fraction of the camera's step added to planets and mountains. At 0.94 they follow the camera
    /// almost fully, so on screen they slide back at 6 percent of the camera's speed.
    /// </summary>
    private float planetsParallaxSpeed = 0.94f;
    public float mountainsParallaxSpeed = 0.94f;
    /// <summary>
    /// Fixed y used for every mountain placement.
    /// </summary>
    float MountYPos = -1.6f;

    /// <summary>
    /// Lays out the ground and mountains from fixed starting x values and shifts the special cloud
    /// and every pool object left by distanceOffsetter90000. That shift is relative to their
    /// current x, so each call moves them again.
    /// </summary>
    public void ResetPositions()
    {
        // Widths are measured again here because SetUpMountains may have just swapped the ground
        // sprites.
        _ground1Offset = ground1_sr.bounds.size.x * 0.5f;
        _ground2Offset = ground2_sr.bounds.size.x * 0.5f;
        _ground3Offset = ground3_sr.bounds.size.x * 0.5f;
        // Assigning a Vector2 sets z to 0, so the tiles end up at z 0 whatever z Start gave them.
        // The tiles sit one width apart: with a half width of 10, ground1 is at -15, ground2 at 5
        // and ground3 at 25.
        ground1.transform.position = new Vector2(-15, _yPosGround);
        ground2.transform.position = new Vector2(ground1.transform.position.x + (_ground1Offset * 2), _yPosGround);
        ground3.transform.position = new Vector2(ground1.transform.position.x + (_ground1Offset * 4), _yPosGround);

            // Stretches every tile horizontally to 1.0001 of its sprite size. Widths read later
            // through bounds include this scale.
            ground1.transform.localScale = new Vector2(1.0001f, 1f);
            ground2.transform.localScale = new Vector2(1.0001f, 1f);
            ground3.transform.localScale = new Vector2(1.0001f, 1f);

        // Mountains start at x -10 with z 100. Each following strip is placed one width of
        // MOUNTAINS_sr[0] minus 0.01 further right, so neighbouring strips overlap by 0.01.
        MOUNTAINS[0].transform.position = new Vector3(-10, MountYPos, 100f);
        MOUNTAINS[1].transform.position = new Vector3(MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f), MOUNTAINS[0].transform.position.y, 100f);
        MOUNTAINS[2].transform.position = new Vector3(MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f), MOUNTAINS[0].transform.position.y, 100f);

        // Start reaches ResetPositions twice, once at the end of SetUpMountains and once directly.
        // This shift and the loop below therefore run twice during start-up.
        special_cloud.transform.position = new Vector3(special_cloud.transform.position.x - GameInfoController.control.distanceOffsetter90000, special_cloud.transform.position.y, special_cloud.transform.position.z);
        for (int i = 0; i < treesAndBushes.Length; i++)
        {
            treesAndBushes[i].transform.position = new Vector3(treesAndBushes[i].transform.position.x - GameInfoController.control.distanceOffsetter90000, treesAndBushes[i].transform.position.y, treesAndBushes[i].transform.position.z);
        }
    }

    /// <summary>
    /// Caches renderers, records baseline heights, dresses the level, then sets the cloud colours
    /// and starts the one background updater for levelSelected. The order matters because
    /// SetUpMountains writes sprites through the renderers cached first.
    /// </summary>
    private void Start()
    {
        // The renderer array is rebuilt here with three slots, replacing whatever was assigned in
        // the Inspector.
        MOUNTAINS_sr = new SpriteRenderer[3];
        MOUNTAINS_sr[0] = MOUNTAINS[0].GetComponent<SpriteRenderer>();
        MOUNTAINS_sr[1] = MOUNTAINS[1].GetComponent<SpriteRenderer>();
        MOUNTAINS_sr[2] = MOUNTAINS[2].GetComponent<SpriteRenderer>();

        ground1_sr = ground1.GetComponent<SpriteRenderer>();
        ground2_sr = ground2.GetComponent<SpriteRenderer>();
        ground3_sr = ground3.GetComponent<SpriteRenderer>();
        special_cloud_sr = special_cloud.GetComponent<SpriteRenderer>();
        // The ground y is read before any repositioning, so every later layout keeps the scene's
        // original ground height.
        _yPosGround = ground1.transform.position.y;
        _ground1Offset = ground1_sr.bounds.size.x * 0.5f;
        _ground2Offset = ground2_sr.bounds.size.x * 0.5f;
        _ground3Offset = ground3_sr.bounds.size.x * 0.5f;
        // ResetPositions below replaces this -25 layout and moves ground1 to -15. The z kept here
        // is what zPosForBushes is based on.
        ground1.transform.position = new Vector3(-25, _yPosGround, ground1.transform.position.z);
        ground2.transform.position = new Vector3(ground1.transform.position.x + (_ground1Offset * 2), _yPosGround, ground1.transform.position.z);
        ground3.transform.position = new Vector3(ground1.transform.position.x + (_ground1Offset * 4), _yPosGround, ground1.transform.position.z);
        // Taken from the first pool object only. Every later tree and bush spawn uses this height.
        treesAndBushesPos = treesAndBushes[0].transform.position.y;
        zPosForBushes = ground1.transform.position.z + 0.5f;

        SetUpMountains();

        ResetPositions();

        // One renderer per pool object, each given a random starting ground sprite. Random.Range
        // with int bounds excludes the upper bound, so every valid index of treesAndBushesSprites
        // can be picked.
        treesAndBushes_sr = new SpriteRenderer[treesAndBushes.Length];
        treesAndBushes_sr = new SpriteRenderer[treesAndBushes.Length];
        for (int i = 0; i < treesAndBushes.Length; i++)
        {
            treesAndBushes_sr[i] = treesAndBushes[i].GetComponent<SpriteRenderer>();
            treesAndBushes_sr[i].sprite = treesAndBushesSprites[Random.Range(0, treesAndBushesSprites.Length)];
        }

        // Levels 1, 2 and 5 tint clouds white. Levels 3 and 4 get their own RGB values, and level
        // 4 starts at alpha 160 instead of 255.
        if (GameInfoController.control.levelSelected == 1 || GameInfoController.control.levelSelected == 2 || GameInfoController.control.levelSelected == 5)
        {
            cloud_hex_color_r = 255;
            cloud_hex_color_g = 255;
            cloud_hex_color_b = 255;
            cloud_alpha_max_no_alpha = 255;
        }
        else if (GameInfoController.control.levelSelected == 3)
        {
            cloud_hex_color_r = 65;
            cloud_hex_color_g = 76;
            cloud_hex_color_b = 91;
            cloud_alpha_max_no_alpha = 255;
        }
        else if (GameInfoController.control.levelSelected == 4)
        {
            cloud_hex_color_r = 89;
            cloud_hex_color_g = 90;
            cloud_hex_color_b = 176;
            cloud_alpha_max_no_alpha = 160;
        }

        // Fade rate per level. Level 1 uses 0.0009 and reaches alpha 30 at about 1111 units of
        // height; the others use 0.001 and reach it at 1000.
        if (GameInfoController.control.levelSelected == 1)
        {
            cloud_alpha_multiplier_custom_for_each_level = 0.0009f;
        }
        if (GameInfoController.control.levelSelected == 2 || GameInfoController.control.levelSelected == 5)
        {
            cloud_alpha_multiplier_custom_for_each_level = 0.001f;
        }
        if (GameInfoController.control.levelSelected == 3 || GameInfoController.control.levelSelected == 4)
        {
            cloud_alpha_multiplier_custom_for_each_level = 0.001f;
        }
        // Only one of these matches for levels 1 to 5, so one updater chain runs. For any other
        // level none starts, and the sky gradient is never updated.
        if (GameInfoController.control.levelSelected == 1)
        {
            StartCoroutine(BackgroundUpdater_LVL_1(colorSegments));
        }
        if (GameInfoController.control.levelSelected == 2)
        {
            StartCoroutine(BackgroundUpdater_LVL_2(colorSegmentsLVL_2));
        }
        if (GameInfoController.control.levelSelected == 3)
        {
            StartCoroutine(BackgroundUpdater_LVL_3(colorSegmentsLVL_3));
        }
        if (GameInfoController.control.levelSelected == 4)
        {
            StartCoroutine(BackgroundUpdater_LVL_4(colorSegmentsLVL_4));
        }
        if (GameInfoController.control.levelSelected == 5)
        {
            StartCoroutine(BackgroundUpdater_LVL_5(colorSegmentsLVL_5));
        }
    }

    /// <summary>
    /// Picks the tile nearest the unit, puts the other two on either side of it, then disables this
    /// component so FixedUpdate stops moving the ground. If no tile is strictly nearest and
    /// ground_closest_to_unit is still null, no tile is moved.
    /// </summary>
    public void Align_Ground_on_Game_Over()
    {
        // Vector2.Distance ignores z, so only the x and y of tiles and unit count.
        float dist1 = Vector2.Distance(ground1.transform.position, GameInfoController.control.unit.transform.position);
        float dist2 = Vector2.Distance(ground2.transform.position, GameInfoController.control.unit.transform.position);
        float dist3 = Vector2.Distance(ground3.transform.position, GameInfoController.control.unit.transform.position);
        // The comparisons are strict, so a tie for nearest leaves no branch taking effect and the
        // earlier choice stands.
        if (dist1 < dist2 && dist1 < dist3)
        {
            ground_closest_to_unit = ground1;
        }
        else if (dist2 < dist1 && dist2 < dist3)
        {
            ground_closest_to_unit = ground2;
        }
        else if (dist3 < dist1 && dist3 < dist2)
        {
            ground_closest_to_unit = ground3;
        }
        if (ground_closest_to_unit == ground1)
        {
            // The neighbours are placed 1.999 half widths away, just under one full width, so they
            // overlap the centre tile slightly. With a half width of 10 and the centre at 50, they
            // land at 69.99 and 30.01.
            ground2.transform.position = new Vector2(ground_closest_to_unit.transform.position.x + (_ground1Offset * 1.999f), _yPosGround);
            ground3.transform.position = new Vector2(ground_closest_to_unit.transform.position.x - (_ground1Offset * 1.999f), _yPosGround);
        } else if (ground_closest_to_unit == ground2)
        {
            ground1.transform.position = new Vector2(ground_closest_to_unit.transform.position.x + (_ground1Offset * 1.999f), _yPosGround);
            ground3.transform.position = new Vector2(ground_closest_to_unit.transform.position.x - (_ground1Offset * 1.999f), _yPosGround);
        } else if (ground_closest_to_unit == ground3)
        {
            ground1.transform.position = new Vector2(ground_closest_to_unit.transform.position.x + (_ground1Offset * 1.999f), _yPosGround);
            ground2.transform.position = new Vector2(ground_closest_to_unit.transform.position.x - (_ground1Offset * 1.999f), _yPosGround);
        }
        // Setting enabled to false stops FixedUpdate. Coroutines already started by this component
        // are not stopped by it, so the background updater keeps running.
        enabled = false;
    }

    /// <summary>
    /// Runs every physics step. It keeps the ground under the camera, culls pool objects that left
    /// the view area, moves planets and mountains by the camera's movement, and finally stores the
    /// camera position for the next step.
    /// </summary>
    private void FixedUpdate()
    {
        // Tiles are recycled one at a time only while the unit has a body and is below y 20.
        // Otherwise all three are pinned around the unit every step.
        if (GameInfoController.control.unitScriptRef.rb != null && GameInfoController.control.unit.transform.position.y < 20)
        {
            // Below a horizontal speed of 150, a tile moves only once it falls behind the view. At
            // 150 or more, the tiles are laid out again around the unit every step.
            if (GameInfoController.control.unitScriptRef.rb.velocity.x < 150f)
            {
                // A tile whose x plus half width lies more than cameraDivided + 5 left of the
                // camera jumps one width past the tile before it in the loop. With a half width of
                // 10 and ground3 at 40, ground1 moves to 60. The else-if chain moves at most one
                // tile per step.
                if (ground1.transform.position.x + _ground1Offset < GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 5)
                {
                    ground1.transform.position = new Vector2(ground3.transform.position.x + (_ground1Offset * 2), _yPosGround);
                }
                else if (ground2.transform.position.x + _ground1Offset < GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 5)
                {
                    ground2.transform.position = new Vector2(ground1.transform.position.x + (_ground1Offset * 2), _yPosGround);
                }
                else if (ground3.transform.position.x + _ground1Offset < GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 5)
                {
                    ground3.transform.position = new Vector2(ground2.transform.position.x + (_ground1Offset * 2), _yPosGround);
                }
            }
            else
            {
                // ground1 is placed 10 units left of the unit, and each following tile 1.999 of
                // its own half width further on.
                ground1.transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 10, _yPosGround);
                ground2.transform.position = new Vector2(ground1.transform.position.x + (_ground2Offset * 1.999f), _yPosGround);
                ground3.transform.position = new Vector2(ground2.transform.position.x + (_ground3Offset * 1.999f), _yPosGround);
            }
        }
        else
        {
            // Same chain at full widths, used when the unit is at or above y 20 or has no body.
            ground1.transform.position = new Vector2(GameInfoController.control.unit.transform.position.x - 10, _yPosGround);
            ground2.transform.position = new Vector2(ground1.transform.position.x + (_ground2Offset * 2), _yPosGround);
            ground3.transform.position = new Vector2(ground2.transform.position.x + (_ground3Offset * 2), _yPosGround);
        }

        // A pool object is culled when it is active and more than cameraDivided + 25 left of the
        // camera, or when it is more than 40 units above or below the camera. Because && binds
        // tighter than ||, the activeSelf test applies only to the first condition. Only indices 0
        // to 2 are checked.
        if (treesAndBushes[0].activeSelf && treesAndBushes[0].transform.position.x < GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 25 || treesAndBushes[0].transform.position.y > GameInfoController.control.cameramain.transform.position.y + 40f || treesAndBushes[0].transform.position.y < GameInfoController.control.cameramain.transform.position.y - 40f)            { treesAndBushes[0].SetActive(false); }
        if (treesAndBushes[1].activeSelf && treesAndBushes[1].transform.position.x < GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 25 || treesAndBushes[1].transform.position.y > GameInfoController.control.cameramain.transform.position.y + 40f || treesAndBushes[1].transform.position.y < GameInfoController.control.cameramain.transform.position.y - 40f)            { treesAndBushes[1].SetActive(false); }
        if (treesAndBushes[2].activeSelf && treesAndBushes[2].transform.position.x < GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 25 || treesAndBushes[2].transform.position.y > GameInfoController.control.cameramain.transform.position.y + 40f || treesAndBushes[2].transform.position.y < GameInfoController.control.cameramain.transform.position.y - 40f)            { treesAndBushes[2].SetActive(false); }
        // The special cloud follows the same rule, which frees it for the next ActivateTreeOrBush
        // call.
        if (special_cloud.activeSelf && special_cloud.transform.position.x < GameInfoController.control.cameramain.transform.position.x - GameInfoController.control.cameraDivided - 25 || special_cloud.transform.position.y > GameInfoController.control.cameramain.transform.position.y + 40f || special_cloud.transform.position.y < GameInfoController.control.cameramain.transform.position.y - 40f)  { special_cloud.SetActive(false); }

        // If the unit is missing, difference keeps its last value and planets stay still for this
        // step.
        if (GameInfoController.control.unit != null) //parallaxing planets
        {
            float unitYpos = GameInfoController.control.unit.transform.position.y;
            // The difference is taken before previousPos is updated at the end of this method.
            // Updating it first would make the difference zero.
            difference = (Vector2)GameInfoController.control.cameramain.transform.position - previousPos;
            // Planets drift with the camera only while the unit is above 400. Below that they stay
            // fixed in the world.
            if (unitYpos > 400f)
            {
                for (int i = 0; i < treesAndBushes.Length; i++)
                {
                    // An active slot counts as a planet when its sprite is one of planets[0] to
                    // planets[3]. Its local z is also reset to zPosForBushes.
                    if (treesAndBushes[i].activeSelf && treesAndBushes_sr[i].sprite == planets[0] || treesAndBushes[i].activeSelf && treesAndBushes_sr[i].sprite == planets[1] || treesAndBushes[i].activeSelf && treesAndBushes_sr[i].sprite == planets[2] || treesAndBushes[i].activeSelf && treesAndBushes_sr[i].sprite == planets[3])
                    {
                        // Adds 94 percent of the camera's step. If the camera moved (10, 5), the
                        // planet moves (9.4, 4.7).
                        treesAndBushes[i].transform.localPosition = new Vector3(treesAndBushes[i].transform.localPosition.x + difference.x * planetsParallaxSpeed, treesAndBushes[i].transform.localPosition.y + difference.y * planetsParallaxSpeed, zPosForBushes);
                    }
                }
            }
        }

        // Uses the difference computed above, or the last one kept if the unit is missing.
        ParallaxingMountains();  

        // Stores the camera position as the base for the next step's difference.
        if ((Vector2)GameInfoController.control.cameramain.transform.position != previousPos)
        {
            previousPos = GameInfoController.control.cameramain.transform.position;
        }
    }

    /// <summary>
    /// Loads the current level's mountain and ground sprites from Resources and assigns the first
    /// variants. Loading is guarded by the scene name BG1 on MOUNTAINS[0]; renaming it to bg_1
    /// makes a second call skip loading. It ends with ResetPositions so the layout uses the new
    /// sprite widths.
    /// </summary>
    private void SetUpMountains()
    {
        if (GameInfoController.control.levelSelected == 1)
        {
            // Level 1 starts a sequence of bg_1, then bg_2 or bg_2alt, then the matching third
            // piece. The names record each step for BackgroundUpdater_LVL_1.
            if (MOUNTAINS[0].transform.name == "BG1")
            {
                _bg_1 = Resources.Load<Sprite>("sprites/bgitems/l1_bg_1");
                _bg_2 = Resources.Load<Sprite>("sprites/bgitems/l1_bg_2");
                _bg_3 = Resources.Load<Sprite>("sprites/bgitems/l1_bg_3");
                _bg_2alt = Resources.Load<Sprite>("sprites/bgitems/l1_bg_2alt");
                _bg_3alt = Resources.Load<Sprite>("sprites/bgitems/l1_bg_3alt");
                ground1_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l1_ground_1");
                ground2_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l1_ground_1");
                ground3_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l1_ground_1");

                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
            }

            if (MOUNTAINS[1].transform.name == "BG2")
            {
                // Random.Range(0, 6) gives 0 to 5. Values 0 to 2 choose bg_2 and 3 to 5 choose
                // bg_2alt, an even split.
                int randomizedBG = Random.Range(0, 6);
                if (randomizedBG <= 2)
                {
                    MOUNTAINS_sr[1].sprite = _bg_2;
                    MOUNTAINS[1].transform.name = "bg_2";
                }
                else if (randomizedBG >= 1)
                {
                    MOUNTAINS_sr[1].sprite = _bg_2alt;
                    MOUNTAINS[1].transform.name = "bg_2alt";
                }
            }


            if (MOUNTAINS[2].transform.name == "BG3")
            {
                // Strip 2 follows strip 1's variant, so the alt pieces stay paired.
                if (MOUNTAINS[1].name == "bg_2")
                {
                    MOUNTAINS[2].transform.name = "bg_3";
                    MOUNTAINS_sr[2].sprite = _bg_3;
                }
                else if (MOUNTAINS[1].name == "bg_2alt")
                {
                    MOUNTAINS_sr[2].sprite = _bg_3alt;
                    MOUNTAINS[2].transform.name = "bg_3alt";
                }
            }
        }
        else if (GameInfoController.control.levelSelected == 2)
        {
            if (MOUNTAINS[0].transform.name == "BG1")
            {
                // Level 2 loads three sprites. The first strip gets one by weighted chance, and
                // the names, all bg_1, play no part in the level 2 updater.
                _bg_1 = Resources.Load<Sprite>("sprites/bgitems/l2_bg_1");
                _bg_2 = Resources.Load<Sprite>("sprites/bgitems/l2_bg_3");
                _bg_3 = Resources.Load<Sprite>("sprites/bgitems/l2_bg_2");
                ground1_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l2_ground_1");
                ground2_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l2_ground_1");
                ground3_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l2_ground_1");
                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
                // Random.Range(0, 15) gives 0 to 14. Values 0 to 2 (3 in 15) give _bg_2, 3 to 6 (4
                // in 15) give _bg_3, and 7 to 14 (8 in 15) keep _bg_1.
                int randomizedBG = Random.Range(0, 15);
                if (randomizedBG < 3)
                {
                    MOUNTAINS_sr[0].sprite = _bg_2;
                }
                else if (randomizedBG >= 3 && randomizedBG < 7)
                {
                    MOUNTAINS_sr[0].sprite = _bg_3;
                }
                else if (randomizedBG >= 7 && randomizedBG < 15)
                {
                    MOUNTAINS_sr[0].sprite = _bg_1;
                }

                MOUNTAINS_sr[1].sprite = _bg_1;
                MOUNTAINS[1].transform.name = "bg_1";

                MOUNTAINS_sr[2].sprite = _bg_1;
                MOUNTAINS[2].transform.name = "bg_1";
            }
        }
        else if (GameInfoController.control.levelSelected == 3)
        {
            // Level 3 shows _bg_2 on the middle strip while all three strips are named bg_1.
            // BackgroundUpdater_LVL_3 alternates by name, so the first strip it recycles becomes
            // bg_2.
            if (MOUNTAINS[0].transform.name == "BG1")
            {
                _bg_1 = Resources.Load<Sprite>("sprites/bgitems/l3_bg_1");
                _bg_2 = Resources.Load<Sprite>("sprites/bgitems/l3_bg_2");
                _bg_3 = Resources.Load<Sprite>("sprites/bgitems/l3_bg_1");
                ground1_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l3_ground_1");
                ground2_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l3_ground_1");
                ground3_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l3_ground_1");
                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
                MOUNTAINS_sr[1].sprite = _bg_2;
                MOUNTAINS[1].transform.name = "bg_1";
                MOUNTAINS_sr[2].sprite = _bg_1;
                MOUNTAINS[2].transform.name = "bg_1";
            }
        }
        else if (GameInfoController.control.levelSelected == 4)
        {
            // Levels 4 and 5 use a single mountain sprite for all three strips.
            if (MOUNTAINS[0].transform.name == "BG1")
            {
                _bg_1 = Resources.Load<Sprite>("sprites/bgitems/l4_bg_1");
                _bg_2 = Resources.Load<Sprite>("sprites/bgitems/l4_bg_1");
                _bg_3 = Resources.Load<Sprite>("sprites/bgitems/l4_bg_1");
                ground1_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l4_ground_1");
                ground2_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l4_ground_1");
                ground3_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l4_ground_1");
                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
                MOUNTAINS_sr[1].sprite = _bg_1;
                MOUNTAINS[1].transform.name = "bg_1";
                MOUNTAINS_sr[2].sprite = _bg_1;
                MOUNTAINS[2].transform.name = "bg_1";
            }
        }
        else if (GameInfoController.control.levelSelected == 5)
        {
            if (MOUNTAINS[0].transform.name == "BG1")
            {
                _bg_1 = Resources.Load<Sprite>("sprites/bgitems/l5_bg_1");
                _bg_2 = Resources.Load<Sprite>("sprites/bgitems/l5_bg_1");
                _bg_3 = Resources.Load<Sprite>("sprites/bgitems/l5_bg_1");
                ground1_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l5_ground_1");
                ground2_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l5_ground_1");
                ground3_sr.sprite = Resources.Load<Sprite>("sprites/bgitems/l5_ground_1");
                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
                MOUNTAINS_sr[1].sprite = _bg_1;
                MOUNTAINS[1].transform.name = "bg_1";
                MOUNTAINS_sr[2].sprite = _bg_1;
                MOUNTAINS[2].transform.name = "bg_1";
            }
        }
        // Lays everything out again using the widths of the sprites just assigned.
        ResetPositions();
    }

    /// <summary>
    /// While the unit is below height 100, the strips move by mountainsParallaxSpeed of the
    /// camera's x step, with y and z held fixed. Higher up, they are laid out fresh from 25 units
    /// left of the unit every step.
    /// </summary>
    void ParallaxingMountains()
    {

        if (GameInfoController.control.unit.transform.position.y < 100)
        {
            MOUNTAINS[0].transform.localPosition = new Vector3(MOUNTAINS[0].transform.localPosition.x + difference.x * mountainsParallaxSpeed, MountYPos, 100f);
            MOUNTAINS[1].transform.localPosition = new Vector3(MOUNTAINS[1].transform.localPosition.x + difference.x * mountainsParallaxSpeed, MountYPos, 100f);
            MOUNTAINS[2].transform.localPosition = new Vector3(MOUNTAINS[2].transform.localPosition.x + difference.x * mountainsParallaxSpeed, MountYPos, 100f);
        }
        else
        {
            // Strips 1 and 2 follow at the width of MOUNTAINS_sr[0] minus 0.01, matching the
            // layout in ResetPositions.
            MOUNTAINS[0].transform.position = new Vector3(GameInfoController.control.unit.transform.position.x - 25, MountYPos, 100f);
            MOUNTAINS[1].transform.position = new Vector3(MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f), MOUNTAINS[0].transform.position.y, 100f);
            MOUNTAINS[2].transform.position = new Vector3(MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f), MOUNTAINS[0].transform.position.y, 100f);
        }
    }

    /// <summary>
    /// Spawns scenery for a given x. First it places the special cloud if that cloud is free and
    /// the unit is below 930. Then it takes the first inactive pool slot and, by the unit's height
    /// and vertical motion, turns it into a planet, cloud or tree. Only that first free slot is
    /// considered per call.
    /// </summary>
    public void ActivateTreeOrBush(Vector3 position)
    {
        if (!special_cloud.activeSelf)
        {
            if (GameInfoController.control.unit.transform.position.y < 930)
            {
                // The cloud lands ahead of the unit along its direction of travel. Direction (0.6,
                // 0.8) at unit (100, 200) puts it at (118, 220) before jitter. A zero velocity
                // normalizes to zero and leaves the cloud on the unit.
                Vector2 unitNormVelocity = GameInfoController.control.unitScriptRef.rb.velocity.normalized;
                special_cloud.transform.position = new Vector2(GameInfoController.control.unit.transform.position.x + (unitNormVelocity.x * 30), GameInfoController.control.unit.transform.position.y + (unitNormVelocity.y * 25));
                // If that point is right of camera x + cameraDivided, the jitter goes into y;
                // otherwise into x, by up to 6 units either way. z is set to 95.
                if (special_cloud.transform.position.x > GameInfoController.control.cameramain.transform.position.x + GameInfoController.control.cameraDivided)
                {
                    special_cloud.transform.position = new Vector3(special_cloud.transform.position.x, special_cloud.transform.position.y + Random.Range(-6f, 6f), 95f);
                }
                else
                {
                    special_cloud.transform.position = new Vector3(special_cloud.transform.position.x + Random.Range(-6f, 6f), special_cloud.transform.position.y, 95f);
                }
                if (special_cloud.transform.position.y < clouds_lowest_possible_y_pos)
                {
                    special_cloud.transform.position = new Vector3(special_cloud.transform.position.x, clouds_lowest_possible_y_pos, 95f);
                }
                float customColoring;
                // Alpha fades from cloud_alpha_max_no_alpha toward 30 as the unit climbs, with
                // Lerp clamping the factor to 0..1. On level 1 at y 500, t is 0.45 and alpha is
                // 255 − 225 × 0.45 = 153.75, which hexColor turns into about 0.60.
                customColoring = Mathf.Lerp(cloud_alpha_max_no_alpha, 30, GameInfoController.control.unit.transform.position.y * cloud_alpha_multiplier_custom_for_each_level);
                cloud_lvl_color = hexColor(cloud_hex_color_r, cloud_hex_color_g, cloud_hex_color_b, customColoring);
                special_cloud_sr.color = cloud_lvl_color;
                // The sprite is drawn at random after the tint, and the cloud is activated last.
                special_cloud_sr.sprite = cloudSprites[Random.Range(0, cloudSprites.Length)];
                special_cloud.SetActive(true);
            }
        }
        for (int i = 0; i < treesAndBushes.Length; i++)
        {
            if (!treesAndBushes[i].activeSelf)
            {
                // Planet zone: rising above space_appear_at − 20, or falling while still above
                // 1500. Since && binds tighter than ||, these are two separate cases.
                if (GameInfoController.control.unit.transform.position.y >= GameInfoController.control.space_appear_at - 20 && GameInfoController.control.unitScriptRef.rb.velocity.y > 0f || GameInfoController.control.unit.transform.position.y >= 1500 && GameInfoController.control.unitScriptRef.rb.velocity.y < 0f) // palnets
                {
                    // A local copy of the field's direction that shadows it. Planets spawn ahead
                    // along the camera's recent movement.
                    Vector2 difference = this.difference.normalized;
                    // The distance is cut to an int before the test, so the unit must be at least
                    // 201 whole units from the last planet spawn.
                    int r = (int)Vector2.Distance(lastPositionSinceLastSpawnedPlanet, GameInfoController.control.unit.transform.position);
                    if (r > 200)
                    {
                        // Random.Range(0, 4) gives an index from 0 to 3.
                        int randomPlanet = Random.Range(0, 4);
                        treesAndBushes_sr[i].sprite = planets[randomPlanet];
                        float randomScale = Random.Range(0.8f, 1f);
                        treesAndBushes[i].transform.localScale = new Vector2(randomScale, randomScale);
                        // Random.Range(1, 5) gives 1 to 4: 1 keeps the scale, 2 mirrors x, 3
                        // mirrors y, 4 mirrors both. For 3, the x taken from localScale.y is the
                        // positive randomScale just set.
                        int randomFlip = Random.Range(1, 5);
                        if (randomFlip == 2)
                        {
                            treesAndBushes[i].transform.localScale = new Vector2(-randomScale, treesAndBushes[i].transform.localScale.y);
                        }
                        if (randomFlip == 3)
                        {
                            treesAndBushes[i].transform.localScale = new Vector2(treesAndBushes[i].transform.localScale.y, -randomScale);
                        }
                        if (randomFlip == 4)
                        {
                            treesAndBushes[i].transform.localScale = new Vector2(-randomScale, -randomScale);
                        }
                        // Records where this planet spawned, for the 200-unit spacing test.
                        lastPositionSinceLastSpawnedPlanet = GameInfoController.control.unit.transform.position;
                        // Offset 32 along x and 25 along y of the movement direction, plus up to 5
                        // units of jitter each way. Direction (1, 0) at unit (0, 300) gives
                        // roughly (32, 300).
                        treesAndBushes[i].transform.position = new Vector3(GameInfoController.control.unit.transform.position.x + difference.x * 32 + Random.Range(-5f, 5f), GameInfoController.control.unit.transform.position.y + difference.y * 25 + Random.Range(-5f, 5f), zPosForBushes);
                        treesAndBushes[i].SetActive(true);
                        // White clears any cloud tint left on this slot.
                        treesAndBushes_sr[i].color = Color.white;
                    }
                }
                else
                {
                    // Cloud zone, between 16 and space_appear_at − 20. The break ends the loop
                    // after one cloud.
                    if (GameInfoController.control.unit.transform.position.y >= 16 && GameInfoController.control.unit.transform.position.y < GameInfoController.control.space_appear_at - 20)
                    {
                        treesAndBushes_sr[i].sprite = cloudSprites[Random.Range(0, cloudSprites.Length)];
                        float randomScale = Random.Range(.9f, 2f);
                        treesAndBushes[i].transform.localScale = new Vector2(randomScale, randomScale);
                        // Random.Range(1, 2) returns only 1, so each pool cloud is mirrored
                        // horizontally.
                        int randomFlip = Random.Range(1, 2);
                        if (randomFlip == 0)
                        {
                            treesAndBushes[i].transform.localScale = new Vector2(randomScale, randomScale);
                        }
                        if (randomFlip == 1)
                        {
                            treesAndBushes[i].transform.localScale = new Vector2(-randomScale, randomScale);
                        }
                        // x is the spawn position plus half the scaled sprite width. y is the
                        // unit's height within ±10, raised to the cloud floor below if lower.
                        treesAndBushes[i].transform.position = new Vector3(position.x + treesAndBushes_sr[i].bounds.size.x * 0.5f, GameInfoController.control.unit.transform.position.y + Random.Range(-10f, 10f), zPosForBushes);
                        if (treesAndBushes[i].transform.position.y < clouds_lowest_possible_y_pos)
                        {
                            treesAndBushes[i].transform.position = new Vector3(treesAndBushes[i].transform.position.x, clouds_lowest_possible_y_pos, zPosForBushes);
                        }
                        // Clouds use the diffuse material, and their alpha uses the same height
                        // fade as the special cloud.
                        treesAndBushes_sr[i].material = diffuse;
                        treesAndBushes[i].SetActive(true);
                        float customColoring;
                        customColoring = Mathf.Lerp(cloud_alpha_max_no_alpha, 30, GameInfoController.control.unit.transform.position.y * cloud_alpha_multiplier_custom_for_each_level);
                        cloud_lvl_color = hexColor(cloud_hex_color_r, cloud_hex_color_g, cloud_hex_color_b, customColoring);
                        treesAndBushes_sr[i].color = cloud_lvl_color;
                        break;
                    }

                    // Ground zone below 16: a tree or bush at the fixed ground height recorded in
                    // Start.
                    if (GameInfoController.control.unit.transform.position.y < 16)
                    {
                        treesAndBushes_sr[i].sprite = treesAndBushesSprites[Random.Range(0, treesAndBushesSprites.Length)];
                        // The bounds here are read after the new sprite is assigned, but with the
                        // scale the slot had before.
                        treesAndBushes[i].transform.position = new Vector3(position.x + treesAndBushes_sr[i].bounds.size.x * 0.5f, treesAndBushesPos, zPosForBushes);
                        treesAndBushes[i].SetActive(true);
                        if (treesAndBushes[i].transform.localScale.y < 0)
                        {
                            treesAndBushes[i].transform.localScale = new Vector2(Mathf.Abs(treesAndBushes[i].transform.localScale.x), Mathf.Abs(treesAndBushes[i].transform.localScale.x));
                        }
                        // New scale between 0.8 and 1. Random.Range(1, 3) gives 1 or 2, so half of
                        // the trees are mirrored.
                        float randomScale = Random.Range(0.8f, 1f);
                        treesAndBushes[i].transform.localScale = new Vector2(randomScale, randomScale);
                        int randomFlip = Random.Range(1, 3);
                        if (randomFlip == 2)
                        {
                            treesAndBushes[i].transform.localScale = new Vector2(-randomScale, treesAndBushes[i].transform.localScale.y);
                        }
                        // White clears any cloud alpha or tint left on this slot.
                        treesAndBushes_sr[i].color = Color.white;
                        break;
                    }
                }
                // Exits after the first inactive slot even when no zone applied, for example while
                // falling below 1500 without being below space_appear_at − 20. Such a call spawns
                // nothing.
                break;
            }
        }
    }

    /// <summary>
    /// Maps 0–255 channel values to the 0–1 range, returned as a Vector4 that converts implicitly
    /// to a Unity Color. For example, (65, 76, 91, 255) becomes about (0.255, 0.298, 0.357, 1).
    /// </summary>
    public static Vector4 hexColor(float r, float g, float b, float a)
    {
        return new Vector4(r / 255, g / 255, b / 255, a / 255);
    }

    /// <summary>
    /// Each pass recycles at most one mountain strip that has fallen behind the camera, updates the
    /// sky gradient, waits and starts a fresh copy of itself, so the loop runs until the object's
    /// coroutines stop. The next sprite follows the left neighbour's name: after bg_1 comes bg_2 or
    /// bg_2alt, after those the matching third piece, and after bg_3 comes bg_1 again.
    /// </summary>
    private IEnumerator BackgroundUpdater_LVL_1(List<ColorSegment> color_segments)
    {
        // A strip is behind when its x + 10 lies left of the camera x minus its own width. With
        // width 40 and camera x 100, it is recycled once x < 50. It then moves one width less 0.01
        // to the right of the strip before it in the loop.
        if (MOUNTAINS[0].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x)
        {
            if (MOUNTAINS[2].name == "bg_1")
            {
                // Random.Range(0, 20) gives 0 to 19. Values 0 to 15 (16 in 20) give bg_2 and 16 to
                // 19 give bg_2alt.
                int randomizedBG = Random.Range(0, 20);
                if (randomizedBG <= 15)
                {
                    MOUNTAINS_sr[0].sprite = _bg_2;
                    MOUNTAINS[0].transform.name = "bg_2";
                }
                else if (randomizedBG >= 1)
                {
                    MOUNTAINS_sr[0].sprite = _bg_2alt;
                    MOUNTAINS[0].transform.name = "bg_2alt";
                }
            }
            else if (MOUNTAINS[2].name == "bg_2")
            {
                MOUNTAINS_sr[0].sprite = _bg_3;
                MOUNTAINS[0].transform.name = "bg_3";
            }
            else if (MOUNTAINS[2].name == "bg_2alt")
            {
                MOUNTAINS_sr[0].sprite = _bg_3alt;
                // The alt third piece is named bg_3, so the strip after it returns to bg_1.
                MOUNTAINS[0].transform.name = "bg_3";
            }
            else if (MOUNTAINS[2].name == "bg_3")
            {
                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
            }
            // Strip 0 is placed after strip 2, keeping the fixed y and z.
            MOUNTAINS[0].transform.position = new Vector3(MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        else if (MOUNTAINS[1].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x)
        {
            if (MOUNTAINS[0].name == "bg_1")
            {
                // An even split between bg_2 and bg_2alt here, unlike the 16-in-20 weighting for
                // strip 0.
                int randomizedBG = Random.Range(0, 2);
                if (randomizedBG == 0)
                {
                    MOUNTAINS_sr[1].sprite = _bg_2;
                    MOUNTAINS[1].transform.name = "bg_2";
                }
                else if (randomizedBG >= 1)
                {
                    MOUNTAINS_sr[1].sprite = _bg_2alt;
                    MOUNTAINS[1].transform.name = "bg_2alt";
                }
            }
            else if (MOUNTAINS[0].name == "bg_2")
            {
                MOUNTAINS_sr[1].sprite = _bg_3;
                MOUNTAINS[1].transform.name = "bg_3";
            }
            else if (MOUNTAINS[0].name == "bg_2alt")
            {
                MOUNTAINS_sr[1].sprite = _bg_3alt;
                MOUNTAINS[1].transform.name = "bg_3";
            }
            else if (MOUNTAINS[0].name == "bg_3")
            {
                MOUNTAINS_sr[1].sprite = _bg_1;
                MOUNTAINS[1].transform.name = "bg_1";
            }
            // Strip 1 is placed after strip 0.
            MOUNTAINS[1].transform.position = new Vector3(MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        else if (MOUNTAINS[2].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x)
        {
            if (MOUNTAINS[1].name == "bg_1")
            {
                int randomizedBG = Random.Range(0, 2);
                if (randomizedBG == 0)
                {
                    MOUNTAINS_sr[2].sprite = _bg_2;
                    MOUNTAINS[2].transform.name = "bg_2";
                }
                else if (randomizedBG >= 1)
                {
                    MOUNTAINS_sr[2].sprite = _bg_2alt;
                    MOUNTAINS[2].transform.name = "bg_2alt";
                }
            }
            else if (MOUNTAINS[1].name == "bg_2")
            {
                MOUNTAINS_sr[2].sprite = _bg_3;
                MOUNTAINS[2].transform.name = "bg_3";
            }
            else if (MOUNTAINS[1].name == "bg_2alt")
            {
                MOUNTAINS_sr[2].sprite = _bg_3alt;
                MOUNTAINS[2].transform.name = "bg_3";
            }
            else if (MOUNTAINS[1].name == "bg_3")
            {
                MOUNTAINS_sr[2].sprite = _bg_1;
                MOUNTAINS[2].transform.name = "bg_1";
            }
            // Strip 2 is placed after strip 1, which closes the loop.
            MOUNTAINS[2].transform.position = new Vector3(MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        BackgroundGradient(color_segments);
        // WaitForSeconds resumes no sooner than 0.01 seconds later, so the pass repeats at most
        // once per frame. The copy started below takes over and this one ends.
        yield return new WaitForSeconds(0.01f);
        StartCoroutine(BackgroundUpdater_LVL_1(color_segments));
    }
    /// <summary>
    /// Same recycling as level 1, but each recycled strip draws its sprite by chance without
    /// reading the names.
    /// </summary>
    private IEnumerator BackgroundUpdater_LVL_2(List<ColorSegment> color_segments)
    {
        if (MOUNTAINS[0].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x)
        {
            // The int overload gives 0 to 99. Values 0 to 92 give _bg_1 (93 in 100), 93 to 96 give
            // _bg_2 (4), and 97 to 99 give _bg_3 (3).
            float randomiser = Random.Range(0, 100);

            if (randomiser <= 92)
            {
                MOUNTAINS_sr[0].sprite = _bg_1;
            }
            else if (randomiser > 92 && randomiser < 97)
            {
                MOUNTAINS_sr[0].sprite = _bg_2;
            }
            else if (randomiser >= 97)
            {
                MOUNTAINS_sr[0].sprite = _bg_3;
            }
            // Strip 0 moves after strip 2, exactly as on level 1.
            MOUNTAINS[0].transform.position = new Vector3(MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        else if (MOUNTAINS[1].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x)
        {
            float randomiser = Random.Range(0, 100);

            if (randomiser <= 92)
            {
                MOUNTAINS_sr[1].sprite = _bg_1;
            }
            else if (randomiser > 92 && randomiser < 97)
            {
                MOUNTAINS_sr[1].sprite = _bg_2;
            }
            else if (randomiser >= 97)
            {
                MOUNTAINS_sr[1].sprite = _bg_3;
            }
            MOUNTAINS[1].transform.position = new Vector3(MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        else if (MOUNTAINS[2].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x)
        {
            float randomiser = Random.Range(0, 100);

            if (randomiser <= 92)
            {
                MOUNTAINS_sr[2].sprite = _bg_1;
            }
            else if (randomiser > 92 && randomiser < 97)
            {
                MOUNTAINS_sr[2].sprite = _bg_2;
            }
            else if (randomiser >= 97)
            {
                MOUNTAINS_sr[2].sprite = _bg_3;
            }
            MOUNTAINS[2].transform.position = new Vector3(MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        BackgroundGradient(color_segments);
        yield return new WaitForSeconds(0.01f);
        StartCoroutine(BackgroundUpdater_LVL_2(color_segments));
    }

    /// <summary>
    /// Alternates bg_1 and bg_2 by the left neighbour's name. The recycle block appears twice, so
    /// up to two strips can move in one pass.
    /// </summary>
    private IEnumerator BackgroundUpdater_LVL_3(List<ColorSegment> color_segments)
    {
        if (MOUNTAINS[0].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x)
        {
            if (MOUNTAINS[2].name == "bg_1")
            {
                MOUNTAINS_sr[0].sprite = _bg_2;
                MOUNTAINS[0].transform.name = "bg_2";
            }
            else if (MOUNTAINS[2].name == "bg_2")
            {
                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
            }

            MOUNTAINS[0].transform.position = new Vector3(MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        else if (MOUNTAINS[1].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x)
        {
            if (MOUNTAINS[0].name == "bg_1")
            {
                MOUNTAINS_sr[1].sprite = _bg_2;
                MOUNTAINS[1].transform.name = "bg_2";
            }
            else if (MOUNTAINS[0].name == "bg_2")
            {
                MOUNTAINS_sr[1].sprite = _bg_1;
                MOUNTAINS[1].transform.name = "bg_1";
            }
            MOUNTAINS[1].transform.position = new Vector3(MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        else if (MOUNTAINS[2].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x)
        {
            if (MOUNTAINS[1].name == "bg_1")
            {
                MOUNTAINS_sr[2].sprite = _bg_2;
                MOUNTAINS[2].transform.name = "bg_2";
            }
            else if (MOUNTAINS[1].name == "bg_2")
            {
                MOUNTAINS_sr[2].sprite = _bg_1;
                MOUNTAINS[2].transform.name = "bg_1";
            }

            MOUNTAINS[2].transform.position = new Vector3(MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f), MountYPos, 100f);
        }


        // Checks again after the first move, so a second strip that is also behind is handled in
        // the same pass.
        if (MOUNTAINS[0].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x)
        {
            if (MOUNTAINS[2].name == "bg_1")
            {
                MOUNTAINS_sr[0].sprite = _bg_2;
                MOUNTAINS[0].transform.name = "bg_2";
            }
            else if (MOUNTAINS[2].name == "bg_2")
            {
                MOUNTAINS_sr[0].sprite = _bg_1;
                MOUNTAINS[0].transform.name = "bg_1";
            }

            MOUNTAINS[0].transform.position = new Vector3(MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        else if (MOUNTAINS[1].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x)
        {
            if (MOUNTAINS[0].name == "bg_1")
            {
                MOUNTAINS_sr[1].sprite = _bg_2;
                MOUNTAINS[1].transform.name = "bg_2";
            }
            else if (MOUNTAINS[0].name == "bg_2")
            {
                MOUNTAINS_sr[1].sprite = _bg_1;
                MOUNTAINS[1].transform.name = "bg_1";
            }
            MOUNTAINS[1].transform.position = new Vector3(MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        else if (MOUNTAINS[2].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x)
        {
            if (MOUNTAINS[1].name == "bg_1")
            {
                MOUNTAINS_sr[2].sprite = _bg_2;
                MOUNTAINS[2].transform.name = "bg_2";
            }
            else if (MOUNTAINS[1].name == "bg_2")
            {
                MOUNTAINS_sr[2].sprite = _bg_1;
                MOUNTAINS[2].transform.name = "bg_1";
            }

            MOUNTAINS[2].transform.position = new Vector3(MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        BackgroundGradient(color_segments);
        yield return new WaitForSeconds(0.01f);
        StartCoroutine(BackgroundUpdater_LVL_3(color_segments));
    }
    /// <summary>
    /// Position-only recycling with a single sprite. A chained check followed by separate checks
    /// lets more than one strip move per pass.
    /// </summary>
    private IEnumerator BackgroundUpdater_LVL_4(List<ColorSegment> color_segments)
    {
        if (MOUNTAINS[0].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x)
        {
            MOUNTAINS[0].transform.position = new Vector3(MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        else if (MOUNTAINS[1].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x)
        {
            MOUNTAINS[1].transform.position = new Vector3(MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        else if (MOUNTAINS[2].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x)
        {
            MOUNTAINS[2].transform.position = new Vector3(MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f), MountYPos, 100f);
        }

        // Strip 0 is checked again on its own, after the chain above may have moved another strip.
        if (MOUNTAINS[0].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x)
        {
            MOUNTAINS[0].transform.position = new Vector3(MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f), MountYPos, 100f);
        }

        if (MOUNTAINS[1].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x)
        {
            MOUNTAINS[1].transform.position = new Vector3(MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        else if (MOUNTAINS[2].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x)
        {
            MOUNTAINS[2].transform.position = new Vector3(MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        BackgroundGradient(color_segments);
        yield return new WaitForSeconds(0.01f);
        StartCoroutine(BackgroundUpdater_LVL_4(color_segments));
    }

    /// <summary>
    /// Same steps as the level 4 updater, with level 5's segments.
    /// </summary>
    private IEnumerator BackgroundUpdater_LVL_5(List<ColorSegment> color_segments)
    {
        if (MOUNTAINS[0].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x)
        {
            MOUNTAINS[0].transform.position = new Vector3(MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        else if (MOUNTAINS[1].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x)
        {
            MOUNTAINS[1].transform.position = new Vector3(MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        else if (MOUNTAINS[2].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x)
        {
            MOUNTAINS[2].transform.position = new Vector3(MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f), MountYPos, 100f);
        }

        if (MOUNTAINS[0].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[0].bounds.size.x)
        {
            MOUNTAINS[0].transform.position = new Vector3(MOUNTAINS[2].transform.position.x + (MOUNTAINS_sr[0].bounds.size.x - 0.01f), MountYPos, 100f);
        }

        if (MOUNTAINS[1].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[1].bounds.size.x)
        {
            MOUNTAINS[1].transform.position = new Vector3(MOUNTAINS[0].transform.position.x + (MOUNTAINS_sr[1].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        else if (MOUNTAINS[2].transform.position.x + 10 < GameInfoController.control.cameramain.transform.position.x - MOUNTAINS_sr[2].bounds.size.x)
        {
            MOUNTAINS[2].transform.position = new Vector3(MOUNTAINS[1].transform.position.x + (MOUNTAINS_sr[2].bounds.size.x - 0.01f), MountYPos, 100f);
        }
        BackgroundGradient(color_segments);
        yield return new WaitForSeconds(0.01f);
        StartCoroutine(BackgroundUpdater_LVL_5(color_segments));
    }

    /// <summary>
    /// Finds the consecutive pair of segments whose altitudes enclose the camera's y and blends the
    /// sky between them. Altitudes 0 and 100 with the camera at 25 give t = 0.25. Below the first
    /// altitude, at or above the last, or with fewer than two segments, nothing is set and the
    /// material keeps its previous values.
    /// </summary>
    private void BackgroundGradient(List<ColorSegment> color_segments)
    {
        for (int i = 1; i < color_segments.Count; i++)
        {
            ColorSegment nextSegment = color_segments[i];
            ColorSegment segment = color_segments[i - 1];
            // The list is walked from the start and the first enclosing pair wins.
            if (GameInfoController.control.cameramain.transform.position.y >= segment.altitude)
            {
                if (GameInfoController.control.cameramain.transform.position.y < nextSegment.altitude)
                {
                    // t runs from 0 at the lower segment's altitude to just under 1 at the upper
                    // one.
                    var t = (GameInfoController.control.cameramain.transform.position.y - segment.altitude) / (nextSegment.altitude - segment.altitude);
                    // _Color blends the bottom colours, _Color2 the top colours, and _Scale the
                    // gradientScale values.
                    SkyMaterial.SetColor("_Color", Color.Lerp(segment.botColor, nextSegment.botColor, t));
                    SkyMaterial.SetColor("_Color2", Color.Lerp(segment.topColor, nextSegment.topColor, t));
                    SkyMaterial.SetFloat("_Scale", Mathf.Lerp(segment.gradientScale, nextSegment.gradientScale, t));
                    break;
                }
            }
        }
    }

}
