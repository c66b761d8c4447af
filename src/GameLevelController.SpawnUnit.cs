/*
 * Rolls two random numbers each call and creates at most one ground enemy and at most one enemy
 * from the main air chain, plus possibly starting the bird coroutine. Each roll is matched against
 * per-enemy windows read from cc, and because the checks form else-if chains, the first matching
 * window wins. If that enemy's extra gate fails (altitude, speed, an already-spawned flag or a
 * purchase), nothing from that chain spawns this call. Spawn points come from the main camera,
 * cc.cameraDivided and the unit's position and velocity, and are then clamped to a minimum height.
 * Most created objects are named after their prefab field and handed to Add_Obj_To_Active_Enemies,
 * and several enemies are limited by boolean flags that this code only ever sets to true.
 */
using System;
using UnityEngine;


public partial class GameLevelController : MonoBehaviour
{
    /// <summary>
    /// Reads the roll bounds, window offsets and sizes, and the unit's transform and rigidbody from
    /// cc. It writes the fields randomizer and randomizerAir and the once-only flags. The ground
    /// roll only matters below height 100, but the air roll is checked at any height, so one call
    /// can create both a ground and an air enemy.
    /// </summary>
    void SpawnUnit()
    {
        // Both rolls go into fields rather than locals, so they keep their last values after the
        // call. Unity's Random.Range excludes the maximum for integer bounds and includes it for
        // float bounds, so the reachable values depend on the types of cc.spawnMin and
        // cc.spawnMax.
        randomizer = UnityEngine.Random.Range(cc.spawnMin, cc.spawnMax);
        // The air roll is drawn independently with its own bounds, so air windows sit on a
        // separate scale from ground windows.
        randomizerAir = UnityEngine.Random.Range(cc.spawnMinAir, cc.spawnMaxAir);
        // Ground enemies are considered only while the unit is below y 100. Above that the whole
        // ground chain is skipped and only the air checks further down run.
        if (cc.unit.transform.position.y < 100)
        {
            // Unlike every later window, the upper bound here is cc.e_1_possibility itself rather
            // than start offset plus possibility. Example: offset 0 and possibility 10 cover rolls
            // 0 to 9, but with offset 5 the same possibility covers only 5 to 9.
            if (randomizer >= cc.e_1_start_offset && randomizer < cc.e_1_possibility) {
                //spawn circle man
                GameObject g = (GameObject)Instantiate(enemy_1, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0), Quaternion.identity);
                // The clone was created on the line above at camera x plus cameraDivided plus 12,
                // at y 0. For example, camera x 100 and cameraDivided 10 give x 122. Most ground
                // enemies use this same point.
                g.name = "enemy_1";
                // The Animator is switched off first and its die clip is then set to normalized
                // time 0.
                g.GetComponent<Animator>().enabled = false;
                g.GetComponent<Animator>().Play("enemy_1dieAnimation", -1, 0f);
                // Registering with the active-enemy list is the last step of each branch, after
                // naming and component setup.
                Add_Obj_To_Active_Enemies(g);
            } else if (randomizer >= cc.e_2_start_offset && randomizer < cc.e_2_start_offset + cc.e_2_possibility) {
                //spawn long guy
                GameObject g = (GameObject)Instantiate(enemy_2, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0), Quaternion.identity);
                g.name = "enemy_2";
                Add_Obj_To_Active_Enemies(g);
            } else if (randomizer >= cc.e_4_start_offset && randomizer < cc.e_4_start_offset + cc.e_4_possibility) {
                //spawn spikes on ground
                if (!spikesOnGroundSpawned) {
                    // spikesOnGroundSpawned blocks a second copy. If the roll lands in this window
                    // while the flag is true, no ground enemy spawns this call, because the
                    // else-if chain does not fall through to the remaining windows.
                    GameObject g = (GameObject)Instantiate(enemy_4, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0), Quaternion.identity);
                    g.name = "enemy_4";
                    g.GetComponent<Animator>().Play("enemy_4Animation", -1, 0f);
                    // Here the clip is started before the Animator is disabled, the reverse of the
                    // order used for enemy_1.
                    g.GetComponent<Animator>().enabled = false;
                    spikesOnGroundSpawned = true;
                    Add_Obj_To_Active_Enemies(g);
                }
            } else if (randomizer >= cc.e_10_start_offset && randomizer < cc.e_10_start_offset + cc.e_10_possibility)
            {
                //spawn head squash
                if (!headSquashSpawned)
                {
                    // Head squash needs three checks to pass in a row: the flag clear, the unit
                    // below y 8 and horizontal speed above 20. If any check fails, this call makes
                    // no ground spawn.
                    if (cc.unit.transform.position.y < 8)
                    {
                        if (cc.unitScriptRef.rb.velocity.x > 20f)
                        {
                            // It appears closer than most ground enemies, cameraDivided plus 2
                            // ahead of the camera, and raised to y 2.36.
                            GameObject g = (GameObject)Instantiate(enemy_10, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f), 2.36f), Quaternion.identity);
                            g.name = "enemy_10";
                            // Starting between 40% and 60% of the clip gives each instance a
                            // different phase, and the speed is then set to normal playback.
                            g.GetComponent<Animator>().Play("enemy_10Animation", -1, UnityEngine.Random.Range(0.4f, 0.6f));
                            g.GetComponent<Animator>().speed = 1f;
                            headSquashSpawned = true;
                            Add_Obj_To_Active_Enemies(g);
                        }
                    }
                }
            } else if (randomizer >= cc.e_11_start_offset && randomizer < cc.e_11_start_offset + cc.e_11_possibility) {
                //spawn cannon
                if (cc.unitScriptRef.rb.velocity.magnitude < 40f && cc.boughtCannon[0] && !extraCannonSpawned) {
                    //proceed
                    GameObject g = (GameObject)Instantiate(enemy_11, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0), Quaternion.identity);
                    // The cannon needs total speed under 40, cc.boughtCannon[0] set, and no
                    // earlier extra cannon.
                    g.name = "enemy_11";
                    // StartCall runs while CannonScript is still enabled. The bubble holder is
                    // then hidden and the script disabled, so Unity stops sending it callbacks
                    // such as Update for this clone.
                    g.GetComponent<CannonScript>().StartCall();
                    g.GetComponent<CannonScript>().bubbleHolder.SetActive(false);
                    g.GetComponent<CannonScript>().enabled = false;
                    extraCannonSpawned = true;
                    Add_Obj_To_Active_Enemies(g);
                }
            } else if (randomizer >= cc.e_13_start_offset && randomizer < cc.e_13_start_offset + cc.e_13_possibility) {
                //spawn blops man
                GameObject g = (GameObject)Instantiate(enemy_13, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0), Quaternion.identity);
                g.name = "enemy_13";
                Add_Obj_To_Active_Enemies(g);
            } else if (randomizer >= cc.e_14_start_offset && randomizer < cc.e_14_start_offset + cc.e_14_possibility) {
                if (!chainSawSpawned) {
                    // The chainsaw is placed further out than the usual 12, at cameraDivided plus
                    // 25 ahead of the camera.
                    GameObject g = (GameObject)Instantiate(enemy_14, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 25), 0), Quaternion.identity);
                    g.name = "enemy_14";
                    chainSawSpawned = true;
                    Add_Obj_To_Active_Enemies(g);
                }
            } else if (randomizer >= cc.e_15_start_offset && randomizer < cc.e_15_start_offset + cc.e_15_possibility) {
                //lasers at full height
                GameObject g = (GameObject)Instantiate(enemy_15, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 1.79f), Quaternion.identity);
                // The laser is raised to y 1.79 instead of ground level.
                g.name = "enemy_15";
                Add_Obj_To_Active_Enemies(g);
            } else if (randomizer >= cc.e_18_start_offset && randomizer < cc.e_18_start_offset + cc.e_18_possibility)
            {
                //spawn angry fist man
                GameObject g = (GameObject)Instantiate(enemy_18, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 1f), Quaternion.identity);
                // The fist man is placed at y 1 rather than 0.
                g.name = "enemy_18";
                Add_Obj_To_Active_Enemies(g);
            } else if (randomizer >= cc.e_19_start_offset && randomizer < cc.e_19_start_offset + cc.e_19_possibility)
            {
                //spawn car accident
                GameObject g = (GameObject)Instantiate(enemy_19, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0), Quaternion.identity);
                g.name = "enemy_19";
                Add_Obj_To_Active_Enemies(g);
            } else if (randomizer >= cc.e_20_start_offset && randomizer < cc.e_20_start_offset + cc.e_20_possibility)
            {
                //spawn spikes wall
                if (!spikeWallSpawned) {
                    GameObject g = (GameObject)Instantiate(enemy_20, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0), Quaternion.identity);
                    g.name = "enemy_20";
                    // The spike wall is once-only through spikeWallSpawned, and its Animator is
                    // switched off at spawn.
                    g.GetComponent<Animator>().enabled = false;
                    spikeWallSpawned = true;
                    Add_Obj_To_Active_Enemies(g);
                }
            } else if (randomizer >= cc.e_21_start_offset && randomizer < cc.e_21_start_offset + cc.e_21_possibility)
            {
                //spawn jumping cow
                GameObject g = (GameObject)Instantiate(enemy_21, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0), Quaternion.identity);
                g.name = "enemy_21";
                // The jump clip's starting point is drawn from 0.1 to 200 in normalized time.
                g.GetComponent<Animator>().Play("enemy_21JumpAnimation", -1, UnityEngine.Random.Range(0.1f, 200f));
                Add_Obj_To_Active_Enemies(g);
            } else if (randomizer >= cc.e_23_start_offset && randomizer < cc.e_23_start_offset + cc.e_23_possibility)
            {
                //spawn clay car driving
                if (!carSpawned) {
                    // The car is created left of the camera, at camera x minus cameraDivided minus
                    // 2, instead of ahead. With camera x 100 and cameraDivided 10 that is x 88.
                    GameObject g = (GameObject)Instantiate(enemy_23, new Vector2(Camera.main.transform.position.x - (cc.cameraDivided + 2), 0), Quaternion.identity);
                    g.name = "enemy_23";
                    carSpawned = true;
                    Add_Obj_To_Active_Enemies(g);
                }
            } else if (randomizer >= cc.e_24_start_offset && randomizer < cc.e_24_start_offset + cc.e_24_possibility)
            {
                //spawn whale
                if (!whaleSpawned) {
                    //check velocity to not spawn mouth over nose
                    if (cc.unitScriptRef.rb.velocity.x < 80f) {
                        //proceed
						GameObject g = (GameObject)Instantiate(enemy_24, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0), Quaternion.identity);
						// The whale needs horizontal speed under 80 as well as a clear flag. At 80
						// or above, this call spawns nothing on the ground.
						g.name = "enemy_24";
						whaleSpawned = true;
						Add_Obj_To_Active_Enemies(g);
                    }
                }
            } else if (randomizer >= cc.e_25_start_offset && randomizer < cc.e_25_start_offset + cc.e_25_possibility)
            {
                //spawn claw
                GameObject g = (GameObject)Instantiate(enemy_25, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 12), 0), Quaternion.identity);
                g.name = "enemy_25";
                Add_Obj_To_Active_Enemies(g);
            } else if (randomizer >= cc.e_28_start_offset && randomizer < cc.e_28_start_offset + cc.e_28_possibility) {
                //spawn tank
                if (!tankSpawned) {
                    //CLAMP TANK SPAWN
                    if (cc.unitScriptRef.rb.velocity.x > 20) {
                        //spawn
                        GameObject g = (GameObject)Instantiate(enemy_28, new Vector2(Camera.main.transform.position.x - (cc.cameraDivided + 10), 0), Quaternion.identity);
                        // The tank needs horizontal speed above 20 and is created cameraDivided
                        // plus 10 left of the camera, on the opposite side from most ground
                        // enemies.
                        g.name = "enemy_28";
                        tankSpawned = true;
                        Add_Obj_To_Active_Enemies(g);
                    }
                }
            }
        }
		// The bird check is a separate if, not part of the chain below, so a roll inside both the
		// bird window and another air window can trigger both. When the unit is above y 20 it only
		// starts BirdSpawnAllower; no object is created here.
		if (randomizerAir >= cc.e_12_start_offset && randomizerAir < cc.e_12_start_offset + cc.e_12_possibility) {
            //spawn bird
            if (cc.unit.transform.position.y > 20) {
                // StartCoroutine runs on this component, so the coroutine stops if this object is
                // disabled or destroyed.
                StartCoroutine(BirdSpawnAllower());
            }
        }
        // The air chain starts here. As in the ground chain, the first matching window wins, and a
        // failed gate means the chain produces no air enemy this call.
        if (randomizerAir >= cc.e_6_start_offset && randomizerAir < cc.e_6_start_offset + cc.e_6_possibility) {
            //griffin
            if (!griffinSpawned) {
                // The griffin needs the unit above y 35 and total speed under 250, and is
                // once-only through griffinSpawned.
                if (cc.unit.transform.position.y > 35) {
                    if (cc.unitScriptRef.rb.velocity.magnitude < 250f) {
                        //SPAWN
                        GameObject g = (GameObject)Instantiate(enemy_6, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f), cc.unit.transform.position.y), Quaternion.identity);
                        g.name = "enemy_6";
                        // The creation point is replaced at once: the griffin is moved 8 to 12
                        // left of the unit and 5 to 15 above it. Example: a unit at (500, 60)
                        // gives x between 488 and 492 and y between 65 and 75.
                        g.transform.position = new Vector2(cc.unit.transform.position.x - (10f + UnityEngine.Random.Range(-2f, 2f)), cc.unit.transform.position.y + (10f + UnityEngine.Random.Range(-5f, 5f)));
                        // Copying the unit's velocity starts the griffin with the same motion as
                        // the unit.
                        g.GetComponent<Rigidbody2D>().velocity = cc.unit.GetComponent<Rigidbody2D>().velocity;
                        griffinSpawned = true;
                        Add_Obj_To_Active_Enemies(g);
                    }
                }
            }
		} else if (randomizerAir >= cc.e_9_start_offset && randomizerAir < cc.e_9_start_offset + cc.e_9_possibility) {
            //spawn eagle
            GameObject g = (GameObject)Instantiate(enemy_9, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f), cc.unit.transform.position.y), Quaternion.identity);
            g.name = "enemy_9";
            // The eagle is placed 30 units from the unit along its direction of travel. If the
            // velocity is zero, Unity's normalized returns a zero vector, so the eagle starts on
            // the unit's own position before jitter.
            Vector2 direction = cc.unitScriptRef.rb.velocity.normalized;
            g.transform.position = new Vector2(cc.unit.transform.position.x + direction.x * 30f, cc.unit.transform.position.y + direction.y * 30f);
            // If the point is already past camera x plus cameraDivided, it gets up to 12 of
            // vertical jitter; otherwise it gets up to 12 of horizontal jitter.
            if (g.transform.position.x > Camera.main.transform.position.x + cc.cameraDivided) {
                g.transform.position = new Vector2(g.transform.position.x, g.transform.position.y + UnityEngine.Random.Range(-12f, 12f));
            } else {
                g.transform.position = new Vector2(g.transform.position.x + UnityEngine.Random.Range(-12f, 12f), g.transform.position.y);
            }
            // Worked example: a unit at (200, 10) moving at (3, -4) gives direction (0.6, -0.8)
            // and the point (218, -14). With camera x 200 and cameraDivided 15 the threshold is
            // 215, so y is jittered and stays below 4. Then x is shifted by 0 to 14 and y is set
            // to 4.
            if (g.transform.position.y < 4) {
                //clamp
                g.transform.position = new Vector2(g.transform.position.x + UnityEngine.Random.Range(0f, 14f), 4f);
                // Only if the shifted point is still left of camera x plus cameraDivided is it
                // moved to 2 to 16 beyond that threshold, still at y 4.
                if (g.transform.position.x < Camera.main.transform.position.x + cc.cameraDivided) {
                    //fix
                    g.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f) + UnityEngine.Random.Range(0f, 14f), 4f);
                }
            }
            Add_Obj_To_Active_Enemies(g);
		} else if (randomizerAir >= cc.e_8_start_offset && randomizerAir < cc.e_8_start_offset + cc.e_8_possibility) {
			// The aeroplane needs vertical speed above 200 and height above 250, and is once-only.
			// It uses the eagle's placement steps, but at distance 27 with only 1 of jitter.
			if (!aeroplaneSpawned) {
				if (cc.unitScriptRef.rb.velocity.y > 200f) {
					if (cc.unit.transform.position.y > 250) {
						//spawn aeroplane
						GameObject g = (GameObject)Instantiate(enemy_8, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f), cc.unit.transform.position.y), Quaternion.identity);
						g.name = "enemy_8";
						Vector2 direction = cc.unitScriptRef.rb.velocity.normalized;
						g.transform.position = new Vector2(cc.unit.transform.position.x + direction.x * 27f, cc.unit.transform.position.y + direction.y * 27f);
						if (g.transform.position.x > Camera.main.transform.position.x + cc.cameraDivided) {
							g.transform.position = new Vector2(g.transform.position.x, g.transform.position.y + UnityEngine.Random.Range(-1f, 1f));
						} else {
							g.transform.position = new Vector2(g.transform.position.x + UnityEngine.Random.Range(-1f, 1f), g.transform.position.y);
						}
						if (g.transform.position.y < 4) {
							//clamp
							g.transform.position = new Vector2(g.transform.position.x + UnityEngine.Random.Range(0f, 14f), 4f);
							if (g.transform.position.x < Camera.main.transform.position.x + cc.cameraDivided) {
								//fix
								g.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f) + UnityEngine.Random.Range(0f, 14f), 4f);
							}
						}
                        aeroplaneSpawned = true;
                        Add_Obj_To_Active_Enemies(g);
                    }
                }
            }
        } else if (randomizerAir >= cc.e_16_start_offset && randomizerAir < cc.e_16_start_offset + cc.e_16_possibility) {
            //spawn ufo
            if (!realUfoSpawned) {
                // The UFO needs height above 45 and is once-only through realUfoSpawned. It is
                // placed 25 along the heading with 6 of jitter.
                if (cc.unit.transform.position.y > 45) {
                    //spawn real ufo
                    GameObject g = (GameObject)Instantiate(enemy_16, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f), cc.unit.transform.position.y), Quaternion.identity);
                    g.name = "enemy_16";
                    Vector2 direction = cc.unitScriptRef.rb.velocity.normalized;
                    g.transform.position = new Vector2(cc.unit.transform.position.x + direction.x * 25f, cc.unit.transform.position.y + direction.y * 25f);
                    if (g.transform.position.x > Camera.main.transform.position.x + cc.cameraDivided) {
                        g.transform.position = new Vector2(g.transform.position.x, g.transform.position.y + UnityEngine.Random.Range(-6f, 6f));
                    } else {
                        g.transform.position = new Vector2(g.transform.position.x + UnityEngine.Random.Range(-6f, 6f), g.transform.position.y);
                    }
                    // The floor is 5, and unlike the eagle this clamp adds no random x shift. The
                    // fallback point is exactly cameraDivided plus 2 ahead of the camera.
                    if (g.transform.position.y < 5) {
                        //clamp
                        g.transform.position = new Vector2(g.transform.position.x, 5f);
                        if (g.transform.position.x < Camera.main.transform.position.x + cc.cameraDivided) {
                            //fix
                            g.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f), 5f);
                        }
                    }
                    realUfoSpawned = true;
                    Add_Obj_To_Active_Enemies(g);
                }
            }
        } else if (randomizerAir >= cc.e_17_start_offset && randomizerAir < cc.e_17_start_offset + cc.e_17_possibility) {
            //spawn clay plane
            GameObject g = (GameObject)Instantiate(enemy_17, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f), cc.unit.transform.position.y), Quaternion.identity);
            // The clay plane has no gate and no flag, so every roll in its window creates one. Its
            // placement uses distance 25 and jitter 6, with floor 5 and the eagle's random 0 to 14
            // shift.
            g.name = "enemy_17";
            Vector2 direction = cc.unitScriptRef.rb.velocity.normalized;
            g.transform.position = new Vector2(cc.unit.transform.position.x + direction.x * 25f, cc.unit.transform.position.y + direction.y * 25f);
            if (g.transform.position.x > Camera.main.transform.position.x + cc.cameraDivided) {
                g.transform.position = new Vector2(g.transform.position.x, g.transform.position.y + UnityEngine.Random.Range(-6f, 6f));
            } else {
                g.transform.position = new Vector2(g.transform.position.x + UnityEngine.Random.Range(-6f, 6f), g.transform.position.y);
            }
            if (g.transform.position.y < 5) {
                //clamp
                g.transform.position = new Vector2(g.transform.position.x + UnityEngine.Random.Range(0f, 14f), 5f);
                if (g.transform.position.x < Camera.main.transform.position.x + cc.cameraDivided) {
                    //fix
                    g.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f) + UnityEngine.Random.Range(0f, 14f), 5f);
                }
            }
            Add_Obj_To_Active_Enemies(g);
        } else if (randomizerAir >= cc.e_22_start_offset && randomizerAir < cc.e_22_start_offset + cc.e_22_possibility) {
            //spawn insect
            if (cc.unit.transform.position.y > 35) {
                // The insect needs height above 35 but has no flag. Its placement matches the
                // UFO's, including the fixed fallback point.
                GameObject g = (GameObject)Instantiate(enemy_22, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f), cc.unit.transform.position.y), Quaternion.identity);
                g.name = "enemy_22";
                Vector2 direction = cc.unitScriptRef.rb.velocity.normalized;
                g.transform.position = new Vector2(cc.unit.transform.position.x + direction.x * 25f, cc.unit.transform.position.y + direction.y * 25f);
                if (g.transform.position.x > Camera.main.transform.position.x + cc.cameraDivided) {
                    g.transform.position = new Vector2(g.transform.position.x, g.transform.position.y + UnityEngine.Random.Range(-6f, 6f));
                } else {
                    g.transform.position = new Vector2(g.transform.position.x + UnityEngine.Random.Range(-6f, 6f), g.transform.position.y);
                }
                if (g.transform.position.y < 5) {
                    //clamp
                    g.transform.position = new Vector2(g.transform.position.x, 5f);
                    if (g.transform.position.x < Camera.main.transform.position.x + cc.cameraDivided) {
                        //fix
                        g.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f), 5f);
                    }
                }
                Add_Obj_To_Active_Enemies(g);
            }
        } else if (randomizerAir >= cc.e_26_start_offset && randomizerAir < cc.e_26_start_offset + cc.e_26_possibility) {
            // The kogu needs horizontal speed above 10, height above 300, and the unit more than
            // 1000 short of cc.skipLevelAt.
            if (cc.unitScriptRef.rb.velocity.x > 10) {
                if (cc.unit.transform.position.y > 300) {
                    if (cc.unit.transform.position.x < cc.skipLevelAt - 1000) {
                        // Integer Random.Range excludes the maximum, so r is 1 to 9. Values 1 to 4
                        // (4 of 9) take the behind branch and 5 to 9 (5 of 9) take the ahead
                        // branch. koguSpawned is checked inside each branch, so r is drawn even
                        // when nothing will spawn.
                        int r = UnityEngine.Random.Range(1, 10);
                        //spawn some kind of kogu
                        if (r < 5) {
                            if (!koguSpawned) {
                                GameObject g = (GameObject)Instantiate(enemy_26, new Vector2(Camera.main.transform.position.x - (cc.cameraDivided + 2), 0), Quaternion.identity);
                                g.name = "enemy_26";
                                koguSpawned = true;
                                if (g.transform.position.y < 5f) {
                                    g.transform.position = new Vector2(g.transform.position.x, 5f);
                                }
                                // The position is set from the unit after the height check above,
                                // so the kogu ends up 15 left of the unit at the unit's height.
                                g.transform.position = new Vector2(cc.unit.transform.position.x - 15, cc.unit.transform.position.y);
                                // Its horizontal speed is the unit's plus 0.4 and its vertical
                                // speed is 0, so it gains 0.4 units per second on the unit while
                                // both keep those speeds.
                                g.GetComponent<Rigidbody2D>().velocity = new Vector2(cc.unitScriptRef.rb.velocity.x + 0.4f, 0f);
                            }
                        } else {
                            if (!koguSpawned) {
                                GameObject g = (GameObject)Instantiate(enemy_26, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2), 0), Quaternion.identity);
                                g.name = "enemy_26";
                                koguSpawned = true;
                                if (g.transform.position.y < 5f) {
                                    g.transform.position = new Vector2(g.transform.position.x, 5f);
                                }
                                // In this branch it is placed 20 ahead of the unit, moving 5
                                // slower horizontally, so the unit closes the gap at 5 units per
                                // second while both keep those speeds.
                                g.transform.position = new Vector2(cc.unit.transform.position.x + 20, cc.unit.transform.position.y);
                                g.GetComponent<Rigidbody2D>().velocity = new Vector2(cc.unitScriptRef.rb.velocity.x - 5f, 0f);
                            }
                        }
                    }
                }
            }
        } else if (randomizerAir >= cc.e_27_start_offset && randomizerAir < cc.e_27_start_offset + cc.e_27_possibility) {
            //spawn bomb
            GameObject g = (GameObject)Instantiate(enemy_27, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f), cc.unit.transform.position.y), Quaternion.identity);
            g.name = "enemy_27";
            Vector2 direction = cc.unitScriptRef.rb.velocity.normalized;
            // The bomb uses distance 25 and jitter 6 but a higher floor of 8, with the random 0 to
            // 14 shift.
            g.transform.position = new Vector2(cc.unit.transform.position.x + direction.x * 25f, cc.unit.transform.position.y + direction.y * 25f);
            if (g.transform.position.x > Camera.main.transform.position.x + cc.cameraDivided) {
                g.transform.position = new Vector2(g.transform.position.x, g.transform.position.y + UnityEngine.Random.Range(-6f, 6f));
            } else {
                g.transform.position = new Vector2(g.transform.position.x + UnityEngine.Random.Range(-6f, 6f), g.transform.position.y);
            }
            if (g.transform.position.y < 8) {
                //clamp
                g.transform.position = new Vector2(g.transform.position.x + UnityEngine.Random.Range(0f, 14f), 8f);
                if (g.transform.position.x < Camera.main.transform.position.x + cc.cameraDivided) {
                    //fix
                    g.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f) + UnityEngine.Random.Range(0f, 14f), 8f);
                }
            }
            Add_Obj_To_Active_Enemies(g);
        } else if (randomizerAir >= cc.e_29_start_offset && randomizerAir < cc.e_29_start_offset + cc.e_29_possibility) {
            if (!big_meteorite_spawned) {
                // The meteorite appears only above cc.space_appear_at and is once-only. It is
                // placed just 10 units along the heading.
                if (cc.unit.transform.position.y > cc.space_appear_at) {
                    //spawn meteorite
                    GameObject g = (GameObject)Instantiate(enemy_29, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f), cc.unit.transform.position.y), Quaternion.identity);
                    g.name = "enemy_29";
                    big_meteorite_spawned = true;
                    Vector2 direction = cc.unitScriptRef.rb.velocity.normalized;
                    g.transform.position = new Vector2(cc.unit.transform.position.x + direction.x * 10f, cc.unit.transform.position.y + direction.y * 10f);
                    if (g.transform.position.x > Camera.main.transform.position.x + cc.cameraDivided) {
                        g.transform.position = new Vector2(g.transform.position.x, g.transform.position.y + UnityEngine.Random.Range(-6f, 6f));
                    } else {
                        g.transform.position = new Vector2(g.transform.position.x + UnityEngine.Random.Range(-6f, 6f), g.transform.position.y);
                    }
                    if (g.transform.position.y < 5) {
                        //clamp
                        g.transform.position = new Vector2(g.transform.position.x, 5f);
                        if (g.transform.position.x < Camera.main.transform.position.x + cc.cameraDivided) {
                            //fix
                            g.transform.position = new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f), 5f);
                        }
                    }
                    Add_Obj_To_Active_Enemies(g);
                }
            }
        } else if (randomizerAir >= cc.e_32_start_offset && randomizerAir < cc.e_32_start_offset + cc.e_32_possibility) {
            //spawn bubble enemy
            GameObject g = (GameObject)Instantiate(enemy_32, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 1f), cc.unit.transform.position.y - UnityEngine.Random.Range(-4f, 4f)), Quaternion.identity);
            // The bubble enemy was created cameraDivided plus 1 ahead of the camera, at the unit's
            // height give or take 4. Subtracting a value from -4 to 4 gives the same spread as
            // adding one.
            g.name = "enemy_32";
            // Heights below 9 are raised to 9, and x is left as is.
            if (g.transform.position.y < 9) {
                //clamp
                g.transform.position = new Vector2(g.transform.position.x, 9f);
            }
            Add_Obj_To_Active_Enemies(g);
        } else if (randomizerAir >= cc.e_33_start_offset && randomizerAir < cc.e_33_start_offset + cc.e_33_possibility) {
            if (cc.unit.transform.position.y > 35) {
                // This uses the bubble enemy's placement but at cameraDivided plus 2, and only
                // when the unit is above y 35.
                GameObject g = (GameObject)Instantiate(enemy_33, new Vector2(Camera.main.transform.position.x + (cc.cameraDivided + 2f), cc.unit.transform.position.y - UnityEngine.Random.Range(-4f, 4f)), Quaternion.identity);
                g.name = "enemy_33";
                if (g.transform.position.y < 9) {
                    //clamp
                    g.transform.position = new Vector2(g.transform.position.x, 9f);
                }
                Add_Obj_To_Active_Enemies(g);
            }
        } else if (randomizerAir >= cc.e_34_start_offset && randomizerAir < cc.e_34_start_offset + cc.e_34_possibility) {
            // The red baron needs the unit below x 85000, horizontal speed above 40, height above
            // 30, and the flag clear.
            if (cc.unit.transform.position.x < 85000) {
                if (cc.unitScriptRef.rb.velocity.x > 40f) {
                    if(cc.unit.transform.position.y > 30 && !red_baron_spawned) {
                        float behind;
                        // The offset grows from 25 to 60 once total speed reaches 800.
                        if (cc.unitScriptRef.rb.velocity.magnitude < 800f) {
                            behind = 25;
                        } else {
                            behind = 60;
                        }
                        // r runs from 0 to 19, so r >= 10 splits the two branches evenly.
                        int r = UnityEngine.Random.Range(0, 20);
                        if (r >= 10) {
                            // This branch adds the offset to the unit's x, while the other
                            // subtracts it from the camera's x. Example: offset 25 with unit x
                            // 1000 gives x 1025; with camera x 990, the other branch gives 965.
                            GameObject g = (GameObject)Instantiate(enemy_34, new Vector2(cc.unit.transform.position.x + behind, cc.unit.transform.position.y - UnityEngine.Random.Range(-4f, 4f)), Quaternion.identity);
                            g.name = "enemy_34";
                            // Both branches raise heights below 7 to 7.
                            if (g.transform.position.y < 7) {
                                //clamp
                                g.transform.position = new Vector2(g.transform.position.x, 7f);
                            }
                            Add_Obj_To_Active_Enemies(g);
                        } else {
                            GameObject g = (GameObject)Instantiate(enemy_34, new Vector2(Camera.main.transform.position.x - behind, cc.unit.transform.position.y - UnityEngine.Random.Range(-4f, 4f)), Quaternion.identity);
                            g.name = "enemy_34";
                            if (g.transform.position.y < 7) {
                                //clamp
                                g.transform.position = new Vector2(g.transform.position.x, 7f);
                            }
                            Add_Obj_To_Active_Enemies(g);
                        }
                        // The flag is set after either branch, so no more red barons are made
                        // while it stays true.
                        red_baron_spawned = true;
                    }
                }
            }
        }
    }
}
