/*
 * Runs the scripted tutorials and mission-specific rules by polling level state and reacting to
 * it. HandleTutorialsRelatedToStoryMissions first checks the level's failure checkpoint. It then
 * branches on currentLevelData.levelType and, for story missions, on levelIndex and
 * checkPointIndex. The boolean fields mustExecuteLevelInitiatedTasks and mustExecuteTaskStageOne
 * onward act as one-shot latches: a block runs its setup once, clears its flag, and then on later
 * calls waits for the player's action before calling TriggerCheckPoint. Tutorial visuals in
 * levelManager.tutorialObjects are repositioned on each call from the time elapsed since the
 * shared field localTime, so the method has to be called repeatedly for animations and checks to
 * advance.
 */
using ArabicSupport;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

//
//      GamePlayManager  :  Management of main gameplay
//

public partial class GamePlayManager : MonoBehaviour
{
   
    //
    // Handle Tutorials Related To Story Missions
    //

    ///////////////////////////////////

    void HandleTutorialsRelatedToStoryMissions()
    {
        // Once a failure has been flagged, every later call returns here. No tutorial step can run
        // and no checkpoint can be triggered after the level is marked failed.
        if (mustExecuteLevelFailedTasks)
        {
            return;
        }

        // Check for level failed through failure checkpoint

        if (currentLevelData.failureCheckPoint != null && currentLevelData.failureCheckPoint.isTriggered && levelManager.LevelFailed())
        {
            // This check applies to every level type. The failure checkpoint must exist and be
            // triggered, and LevelFailed must also return true. Setting the flag makes the guard
            // above stop all later calls.
            mustExecuteLevelFailedTasks = true;

            return;
        }

        // Story missions dispatch on levelIndex and then on checkPointIndex, and other level types
        // have their own rules further down. checkPointIndex is only read in this method, so each
        // checkpoint block runs again on every call until the index changes.
        if (currentLevelData.levelType == LevelType.StoryMission)
        {
            // The switch has no default, so any levelIndex without a case here gets no tutorial
            // behaviour.
            switch (levelIndex)
            {
                //
                //  First Level
                //

                case 1:
                    // Checkpoint 0 is the level start. The init latch limits the setup below to
                    // the first call made while the index is 0.
                    if (checkPointIndex == 0)
                    {
                        // Level initiated

                        if (mustExecuteLevelInitiatedTasks)
                        {
                            // The latch is cleared before the setup runs. If it stayed set, the
                            // paths, tutorial objects, notification and camera restriction would
                            // be toggled again on every call while checkpoint 0 is current.
                            mustExecuteLevelInitiatedTasks = false;

                            // Disable enemy paths

                            levelManager.TogglePaths(false);

                            // Turn Off All Tutorial objects

                            levelManager.ToggleTutorialObjects(new int[] { 1, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 15}, false);


                            // Turn on player engines notification

                            levelManager.ToggleSlidingNotificationIn(true);

                            // Disable sliping left and right for camera

                            playerCamController.UpdateCamMovRestriction(true, true);
                        }
                    }
                    else if (checkPointIndex == 2)
                    {
                        // Nothing in this checkpoint runs, the animation included, until the
                        // sliding notification reports that it is fully on. This keeps the prompt
                        // from appearing while the notification is still moving in.
                        if (levelManager.IsSlidingNotificationFullyOn())
                        {
                            // Turn off sliping left and right helper, turn on enemy ships icons

                            if (mustExecuteTaskStageOne)
                            {
                                // Stage one shows object 14 and relaxes the first camera
                                // restriction argument while keeping the second. It also stamps
                                // localTime so the sweep animation starts from its origin.
                                mustExecuteTaskStageOne = false;

                                levelManager.ToggleTutorialObjects(14, true);

                                playerCamController.UpdateCamMovRestriction(false, true);

                                // localTime anchors the sweep below. Mathf.PingPong(elapsed, 2)
                                // climbs from 0 to 2 and back over 4 seconds, and after the ×100
                                // object 14 moves from (-258, -217) by up to 200 times
                                // StaticValues.right and returns. At 1 second elapsed the
                                // multiplier is 100.
                                localTime = Time.time;
                            }


                            // Turn off enemy icons when the player moves camera to left and right

                            else if (playerCamController.CheckIfCamMovedHorizontally() == true && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                            {
                                // This runs once the camera has moved sideways after stage one.
                                // The isTriggered test keeps TriggerCheckPoint to a single call
                                // even if the index has not changed yet. The camera restriction
                                // goes back to the (true, true) set at level start.
                                currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                                playerCamController.UpdateCamMovRestriction(true, true);

                                levelManager.ToggleTutorialObjects(14, false);
                            }


                            // Animate Tutorial Notifications

                            levelManager.tutorialObjects[14].transform.localPosition = new Vector3(-258, -217, 0) + StaticValues.right * Mathf.PingPong((Time.time - localTime) * 1.0f, 2.0f) * 100;


                        }
                    }
                    else if (checkPointIndex == 3)
                    {

                        // Fire Deck Gun

                        if (mustExecuteTaskStageTwo)
                        {
                            // Stage two shows object 14 and turns enemy paths back on, since
                            // checkpoint 0 disabled them. It colours the deck gun trail red at
                            // half alpha, calls UpdateCamMovRestriction(false, false) and restarts
                            // the pulse timer.
                            mustExecuteTaskStageTwo = false;

                            levelManager.ToggleTutorialObjects(14, true);

                            // Show paths of all enemies

                            levelManager.TogglePaths(true);

                            // Change trail color to red

                            playerCamController.UpdateDeckGunTrailColor(new Color(1.0f, 0, 0, 0.5f));

                            // Disable cam movement

                            playerCamController.UpdateCamMovRestriction(false, false);

                            localTime = Time.time;
                        }
                        else if (levelManager.IsDeckGunFired() == true && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {
                            // Turn off the notification

                            levelManager.ToggleTutorialObjects(14, false);

                            // Firing the deck gun hides the prompt and triggers the checkpoint
                            // once. The isTriggered guard stops repeated triggers while the index
                            // still reads 3.
                            currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();
                        }


                        // Animate the image

                        float ratio = (Time.time - localTime) / 2.0f;
                        // This is a pulse over a 2-second cycle, with ratio = elapsed / 2. Across
                        // ratio 0 to 0.666 the scale falls from 1 to 0, rises, falls and rises
                        // again. It then holds at 1 until ratio passes 1, when localTime restarts
                        // the cycle. For example, 0.166 s elapsed gives ratio 0.083, InverseLerp
                        // 0.5 and scale 0.5.
                        float scale = 1.0f;

                        if (ratio < 0.333f)
                        {
                            if (ratio < 0.166f)
                            {
                                scale = 1.0f - Mathf.InverseLerp(0, 0.166f, ratio);
                            }
                            else
                            {
                                scale = Mathf.InverseLerp(0.166f, 0.333f, ratio);
                            }
                        }
                        else if (ratio < 0.666f)
                        {
                            if (ratio < 0.5f)
                            {
                                scale = 1.0f - Mathf.InverseLerp(0.333f, 0.5f, ratio);
                            }
                            else
                            {
                                scale = Mathf.InverseLerp(0.5f, 0.666f, ratio);
                            }
                        }
                        else if (ratio > 1.0f)
                        {
                            // reset counter

                            localTime = Time.time;
                        }

                        // Maps the 0..1 curve onto a scale between 0.75 and 1, so the image never
                        // drops below three quarters of its size. The example scale 0.5 becomes
                        // 0.875. During the 0.666 to 1 hold, and on the call that resets
                        // localTime, the scale stays 1.
                        scale = Mathf.Lerp(0.75f, 1.0f, scale);

                        // Only the scale is animated here. The value persists after this
                        // checkpoint, which is why checkpoint 4 sets object 14 back to
                        // Vector3.one.
                        levelManager.tutorialObjects[14].transform.localScale = Vector3.one * scale;
                    }
                    else if (checkPointIndex == 4)
                    {
                        // Stage three reuses object 14, restores its scale and restarts the timer.
                        // It calls SetForCamMoveCheck before CheckForCamMove is polled.
                        if (mustExecuteTaskStageThree)
                        {
                            mustExecuteTaskStageThree = false;

                            localTime = Time.time;

                            levelManager.ToggleTutorialObjects(14, true);

                            // set scale to default

                            levelManager.tutorialObjects[14].transform.localScale = Vector3.one;

                            // This call has to come before the CheckForCamMove(5, 10) polling. The
                            // polling starts only on the next call, because the else-if is skipped
                            // on this one.
                            playerCamController.SetForCamMoveCheck();
                        }
                        else if (playerCamController.CheckForCamMove(5, 10) == true && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {
                            // If cam has moved left and right or up and down and notification screen is already not there

                            if (playerCamController.IsCameraTouchActive() == false)
                            {
                                // The checkpoint completes only when the movement check passes and
                                // no camera touch is active, so it cannot complete in the middle
                                // of a gesture. It also slides out the notification that
                                // checkpoint 0 slid in.
                                currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                                levelManager.ToggleTutorialObjects(14, false);

                                levelManager.ToggleSlidingNotificationIn(false);
                            }
                        }


                        // Animating

                        float ratioTwo = (Time.time - localTime) / 6.0f;

                        // ratioTwo is elapsed / 6. Once it exceeds 1, localTime is restarted and
                        // ratioTwo is set to 0, so the loop animation repeats every 6 seconds.
                        if (ratioTwo > 1.0f)
                        {
                            localTime = Time.time;

                            ratioTwo = 0;
                        }


                        // Scaling to 0..4 splits the cycle into four 1.5-second quarters. In
                        // quarter 1, x goes from 0 to 100 while y arcs up. In quarter 2, x returns
                        // from 100 to 0 while y arcs down. In quarter 3, x goes from 0 to -100
                        // arcing up. In quarter 4, x returns from -100 to 0 arcing down.
                        ratioTwo = 4.0f * ratioTwo;

                        float anTime = 0;
                        float nLX = 0;

                        if (ratioTwo < 1.0f)
                        {

                            anTime = ratioTwo;
                            // Example: 0.75 s elapsed gives ratioTwo 0.5, anTime 0.5 and nLX =
                            // sin(90°) = 1. The offset is then 33 along StaticValues.up and 50
                            // along StaticValues.right.
                            nLX = Mathf.Sin(anTime * 180.0f * Mathf.Deg2Rad);
                        }
                        else if (ratioTwo < 2.0f)
                        {
                            anTime = 2 - ratioTwo;
                            nLX = -Mathf.Sin(anTime * 180.0f * Mathf.Deg2Rad);

                        }
                        else if (ratioTwo < 3.0f)
                        {
                            anTime = 2 - ratioTwo;
                            nLX = Mathf.Sin(-anTime * 180.0f * Mathf.Deg2Rad);

                        }
                        else
                        {
                            anTime = ratioTwo - 4;
                            nLX = -Mathf.Sin(-anTime * 180.0f * Mathf.Deg2Rad);
                        }


                        // The sine height is scaled by 33 and anTime by 100, so the gesture traces
                        // loops on both sides of (-158, -217).
                        levelManager.tutorialObjects[14].transform.localPosition = new Vector3(-158, -217, 0) + StaticValues.up * nLX * 33 + StaticValues.right * anTime * 100;

                    }
                    else if (checkPointIndex == 8)
                    {
                        if (mustExecuteTaskStageFour)
                        {
                            // Stage four calls ResetCameraPostVesselChange and activates enemy
                            // vessels 0 to 3. enemyVessels must hold at least four entries in this
                            // level.
                            mustExecuteTaskStageFour = false;

                            playerCamController.ResetCameraPostVesselChange();

                            enemyVessels[0].gameObject.SetActive(true);
                            enemyVessels[1].gameObject.SetActive(true);
                            enemyVessels[2].gameObject.SetActive(true);
                            enemyVessels[3].gameObject.SetActive(true);
                        }
                    }
                    break;

                //
                //   Second level
                //

                case 2:
                    // Level 2 starts the same way as level 1, except that the camera movement
                    // restriction is left unchanged.
                    if (checkPointIndex == 0)
                    {
                        // Level initiated

                        if (mustExecuteLevelInitiatedTasks)
                        {
                            mustExecuteLevelInitiatedTasks = false;

                            // Disable enemy paths

                            levelManager.TogglePaths(false);

                            // Turn Off All Tutorial objects

                            levelManager.ToggleTutorialObjects(new int[] { 1, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 15 }, false);


                            // Turn on player engines notification

                            levelManager.ToggleSlidingNotificationIn(true);
                        }
                    }
                    else if (checkPointIndex == 7)
                    {
                        // As in level 1, every prompt at this checkpoint waits for the sliding
                        // notification to be fully on.
                        if (levelManager.IsSlidingNotificationFullyOn())
                        {
                            if (mustExecuteTaskStageOne)
                            {
                                // Shows objects 6 and 16 once. Object 16 then bobs from (-155,
                                // -17): the PingPong factor runs 0 to 1.5 and back with a 2-second
                                // period, and ×15 gives a 0 to 22.5 multiplier on
                                // StaticValues.right.
                                mustExecuteTaskStageOne = false;

                                levelManager.ToggleTutorialObjects(6, true);

                                levelManager.ToggleTutorialObjects(16, true);

                                localTime = Time.time;
                            }

                            // Animate Tutorial Notifications

                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-155, -17, 0) + StaticValues.right * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                        }
                    }
                    else if (checkPointIndex == 8)
                    {

                        if (levelManager.IsSlidingNotificationFullyOn())
                        {
                            if (mustExecuteTaskStageTwo)
                            {
                                // Stage two adds object 15 and moves object 16 under leftSide1UI
                                // with a -90 degree z rotation. The later localPosition (105,
                                // -183) and the bob along StaticValues.up are therefore in that
                                // parent's space.
                                mustExecuteTaskStageTwo = false;

                                levelManager.ToggleTutorialObjects(15, true);

                                localTime = Time.time;

                                levelManager.tutorialObjects[16].transform.SetParent(levelManager.leftSide1UI);
                                levelManager.tutorialObjects[16].transform.localRotation = Quaternion.Euler(0f, 0f, -90f);
                            }

                            // Animate Tutorial Notifications

                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(105, -183, 0) + StaticValues.up * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                        }
                    }
                    else if (checkPointIndex == 9)
                    {
                        // Checkpoint 9 hides the arrow and slides the notification out. No
                        // TriggerCheckPoint call is made at this checkpoint.
                        if (mustExecuteTaskStageThree)
                        {
                            mustExecuteTaskStageThree = false;

                            levelManager.ToggleTutorialObjects(16, false);

                            levelManager.ToggleSlidingNotificationIn(false);
                        }
                    }


                    break;


                //
                //   Third Level
                //

                case 3:
                    // At level 3 start, the standard tutorial set is hidden and enemies 0 to 2 are
                    // made to always show their surface indicator. Unlike levels 1 and 2, the
                    // sliding notification is not shown.
                    if (checkPointIndex == 0)
                    {
                        // Level initiated

                        if (mustExecuteLevelInitiatedTasks)
                        {
                            mustExecuteLevelInitiatedTasks = false;

                            // Disable enemy paths

                            levelManager.TogglePaths(false);

                            // Turn Off All Tutorial objects

                            levelManager.ToggleTutorialObjects(new int[] { 1, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 15 }, false);

                            // Always show surface indicators of enemies

                            enemyVessels[0].ShowSurfaceIndicatorAlways(true);
                            enemyVessels[1].ShowSurfaceIndicatorAlways(true);
                            enemyVessels[2].ShowSurfaceIndicatorAlways(true);

                        }
                    }
                    else if (checkPointIndex == 3)
                    {
                        // Stage one shows object 14 and calls
                        // UpdateCamVerticalDirectionRestriction(1). The checkpoint completes once
                        // the camera is below water, has a height offset of exactly 0 and has no
                        // active touch. The restriction is then set to -1.
                        if (mustExecuteTaskStageOne)
                        {
                            mustExecuteTaskStageOne = false;

                            // localTime drives a sawtooth: RoundToInt(elapsed × 300) % 1000,
                            // divided by 5, rises from 0 to 199.8 and jumps back every 1000 / 300
                            // ≈ 3.33 s. At 1 s elapsed the offset from (-158, -217) is 60 along
                            // StaticValues.up. The integer modulo is taken before the float
                            // division.
                            localTime = Time.time;

                            levelManager.ToggleTutorialObjects(14, true);

                            playerCamController.UpdateCamVerticalDirectionRestriction(1);
                        }
                        else if (playerCamController.isAboveWater == false && playerCamController.GetCurrentHeightOffSet() == 0 && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {

                            // If cam has moved down and notification screen is already not there

                            if (playerCamController.IsCameraTouchActive() == false)
                            {
                                currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                                playerCamController.UpdateCamVerticalDirectionRestriction(-1);

                                levelManager.ToggleTutorialObjects(14, false);
                            }
                        }

                        // Animate indicator

                        levelManager.tutorialObjects[14].transform.localPosition = new Vector3(-158, -217, 0) + StaticValues.up * (Mathf.RoundToInt((Time.time - localTime) * 300) % 1000) / 5f;
                    }
                    else if (checkPointIndex == 7)
                    {
                        // Stage two shows object 14 again and restarts the sawtooth for this
                        // checkpoint.
                        if (mustExecuteTaskStageTwo)
                        {
                            mustExecuteTaskStageTwo = false;

                            // This mirrors checkpoint 3. The same sawtooth is subtracted from
                            // (-158, -17), so the indicator runs the opposite way along
                            // StaticValues.up. Completion waits for the camera to be above water,
                            // and the vertical restriction is then cleared to 0.
                            localTime = Time.time;

                            levelManager.ToggleTutorialObjects(14, true);
                        }
                        else if (playerCamController.isAboveWater == true && playerCamController.GetCurrentHeightOffSet() == 0 && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {

                            // If cam has moved up and notification screen is already not there

                            if (playerCamController.IsCameraTouchActive() == false)
                            {

                                currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                                playerCamController.UpdateCamVerticalDirectionRestriction(0);

                                levelManager.ToggleTutorialObjects(14, false);
                            }
                        }

                        // Animate indicator

                        levelManager.tutorialObjects[14].transform.localPosition = new Vector3(-158, -17, 0) - StaticValues.up * (Mathf.RoundToInt((Time.time - localTime) * 300) % 1000) / 5f;
                    }
                    else if (checkPointIndex == 8)
                    {
                        // Shows objects 16 and 12. Object 16 bobs from (-290, -300) on the
                        // 2-second PingPong, and no checkpoint is triggered here.
                        if (mustExecuteTaskStageThree)
                        {
                            mustExecuteTaskStageThree = false;

                            levelManager.ToggleTutorialObjects(16, true);

                            levelManager.ToggleTutorialObjects(12, true);

                            localTime = Time.time;
                        }

                        // Animate indicator

                        levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-290, -300, 0) + StaticValues.right * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                    }
                    else if (checkPointIndex == 12)
                    {
                        // Stage four sets up the depth charge lesson. It shows 3, 6 and 16, hides
                        // 12, puts the arrow back at (-155, -17), resets the camera to the level
                        // start and activates enemy 1.
                        if (mustExecuteTaskStageFour)
                        {
                            mustExecuteTaskStageFour = false;

                            levelManager.ToggleTutorialObjects(3, true);

                            levelManager.ToggleTutorialObjects(6, true);

                            levelManager.ToggleTutorialObjects(16, true);

                            levelManager.ToggleTutorialObjects(12, false);

                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-155, -17, 0);

                            localTime = Time.time;

                            // Reset cam position to level start position

                            playerCamController.ResetCamera();

                            // show last enemy

                            enemyVessels[1].gameObject.SetActive(true);
                        }
                        else if (mustExecuteTaskStageFive == true && mustExecuteTaskStageFour == false)
                        {
                            // Animate indicator

                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-155, -17, 0) + StaticValues.right * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;

                            // This is slow motion by distance. timeScale is twice InverseLerp(3,
                            // 0.2 × vesselLength, d), where d is the flattened distance from the
                            // depth charge centre to enemy 1. With vesselLength 100 the far bound
                            // is 20: d = 11.5 gives (11.5 - 3) / 17 = 0.5 and timeScale 1.0, and d
                            // of 20 or more gives 2.
                            Vector3 depthChargeToTarget = playerVessels[0].GetDepthChargeCenterPosition() - enemyVessels[1].thisTransform.position;
                            float globalDist = StaticValues.Flatten(depthChargeToTarget).magnitude;

                            Time.timeScale = Mathf.InverseLerp(3, playerVessels[0].vesselLength * 0.2f, globalDist) * 2;

                            // Below 0.3, which means InverseLerp under 0.15 (d under 5.55 in the
                            // example), time is frozen completely. Time.time stops advancing at
                            // timeScale 0, so localTime switches to Time.unscaledTime, which stage
                            // six reads.
                            if (Time.timeScale < 0.3f)
                            {
                                mustExecuteTaskStageFive = false;

                                Time.timeScale = 0;

                                localTime = Time.unscaledTime;

                                levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-290, -300, 0);

                                levelManager.ToggleTutorialObjects(12, true);

                                // Clears the launch flag before stage six starts polling
                                // DidVesselLaunchItsDepthCharge.
                                playerVessels[0].ResetLaunchedDepthChargeFlag();
                            }
                        }
                        else if (mustExecuteTaskStageSix == true && mustExecuteTaskStageFive == false)
                        {
                            // Animate indicator

                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-290, -300, 0) + StaticValues.right * Mathf.PingPong((Time.unscaledTime - localTime) * 3.0f, 1.5f) * 15;

                            // Scaled time is frozen, so stage six animates the arrow on unscaled
                            // time at double rate (factor 3.0, a 1-second period). A launch
                            // restarts time at timeScale 2, triggers the checkpoint and activates
                            // enemy 2. It also multiplies the current vessel's
                            // depthChargeFireInterval by 0.33, so an interval of 3 becomes 0.99.
                            if (playerVessels[0].DidVesselLaunchItsDepthCharge() == true)
                            {
                                Time.timeScale = 2;

                                mustExecuteTaskStageSix = false;

                                levelManager.ToggleTutorialObjects(16, false);

                                currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                                // Show 3rd enemy

                                enemyVessels[2].gameObject.SetActive(true);

                                // Resume original depth charge speed

                                NavalVesselControl.currentNavalVessel.depthChargeFireInterval *= 0.33f;
                            }
                        }
                    }
                    else if (checkPointIndex == 13)
                    {
                        // Checkpoint 13 only shows object 15. Checkpoint 14 just clears its stage
                        // nine latch and has no other effect.
                        if (mustExecuteTaskStageEight)
                        {
                            mustExecuteTaskStageEight = false;

                            levelManager.ToggleTutorialObjects(15, true);
                        }
                    }
                    else if (checkPointIndex == 14)
                    {
                        if (mustExecuteTaskStageNine)
                        {
                            mustExecuteTaskStageNine = false;
                        }
                    }


                    break;


                //
                //   Fourth Level
                //

                case 4:
                    if (checkPointIndex == 0)
                    {
                        // Level initiated

                        if (mustExecuteLevelInitiatedTasks)
                        {
                            // At level 4 start, a shorter list of tutorial objects is hidden,
                            // MakeVesselAProp is called on enemy 1 and enemy 0's
                            // offensiveMultiplier is scaled by 0.66. An enemy 1 entry is required.
                            mustExecuteLevelInitiatedTasks = false;


                            // Turn Off All Tutorial objects

                            levelManager.ToggleTutorialObjects(new int[] { 1, 5, 7, 9, 10 }, false);


                            // make last vessel a prop

                            enemyVessels[1].MakeVesselAProp();

                            // Add some more time in between vessel missions

                            enemyVessels[0].offensiveMultiplier *= 0.66f;
                        }
                    }
                    else if (checkPointIndex == 4)
                    {
                        // The latch is tested first and cleared together with the trigger. The
                        // checkpoint is therefore triggered once, on the first call after enemy 0
                        // reports a deck gun shot.
                        if (mustExecuteTaskStageOne && enemyVessels[0].DidVesselFireItsDeckGun())
                        {
                            mustExecuteTaskStageOne = false;

                            currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();
                        }
                    }


                    break;


                //
                //   Fifth Level
                //

                case 5:
                    if (checkPointIndex == 0)
                    {
                        // Level initiated

                        if (mustExecuteLevelInitiatedTasks)
                        {
                            // Multiplies the current vessel's torpedoFireInterval by 0.25 once at
                            // level start, so an interval of 2 becomes 0.5.
                            mustExecuteLevelInitiatedTasks = false;

                            // Turn Off All Tutorial objects

                            levelManager.ToggleTutorialObjects(new int[] { 1, 6, 7, 9, 10, 11, 15 }, false);

                            // Increase torpedo firing speed

                            NavalVesselControl.currentNavalVessel.torpedoFireInterval *= 0.25f;
                        }
                    }
                    else if (checkPointIndex == 2)
                    {
                        // Uses the same show, pulse and trigger pattern as level 1 checkpoint 3,
                        // but completion waits for IsTopedoLaunched instead of a deck gun shot.
                        if (mustExecuteTaskStageOne)
                        {
                            mustExecuteTaskStageOne = false;

                            levelManager.ToggleTutorialObjects(14, true);

                            localTime = Time.time;
                        }
                        else if (levelManager.IsTopedoLaunched() == true && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {

                            levelManager.ToggleTutorialObjects(14, false);

                            currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();
                        }


                        // Animate the image

                        float ratio = (Time.time - localTime) / 2.0f;
                        // This is the same 2-second double pulse as in level 1 checkpoint 3,
                        // ending between scale 0.75 and 1 after the Lerp below.
                        float scale = 1.0f;

                        if (ratio < 0.333f)
                        {
                            if (ratio < 0.166f)
                            {
                                scale = 1.0f - Mathf.InverseLerp(0, 0.166f, ratio);
                            }
                            else
                            {
                                scale = Mathf.InverseLerp(0.166f, 0.333f, ratio);
                            }
                        }
                        else if (ratio < 0.666f)
                        {
                            if (ratio < 0.5f)
                            {
                                scale = 1.0f - Mathf.InverseLerp(0.333f, 0.5f, ratio);
                            }
                            else
                            {
                                scale = Mathf.InverseLerp(0.5f, 0.666f, ratio);
                            }
                        }
                        else if (ratio > 1.0f)
                        {
                            // reset counter

                            localTime = Time.time;
                        }

                        scale = Mathf.Lerp(0.75f, 1.0f, scale);

                        levelManager.tutorialObjects[14].transform.localScale = Vector3.one * scale;

                    }
                    else if (checkPointIndex == 3)
                    {

                        if (mustExecuteTaskStageTwo)
                        {
                            // Stage two shows object 14 and slides the notification in. Completion
                            // needs horizontal camera movement with no active touch, then both are
                            // switched off. Object 14 sweeps with the 4-second PingPong used in
                            // level 1 checkpoint 2.
                            mustExecuteTaskStageTwo = false;

                            // Turn notification on

                            levelManager.ToggleTutorialObjects(14, true);
                            levelManager.ToggleSlidingNotificationIn(true);

                            localTime = Time.time;

                        }
                        else if (playerCamController.CheckIfCamMovedHorizontally() == true && playerCamController.IsCameraTouchActive() == false && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {

                            currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                            levelManager.ToggleTutorialObjects(14, false);

                            // Turn notification off

                            levelManager.ToggleSlidingNotificationIn(false);
                        }

                        // Animate gesture

                        levelManager.tutorialObjects[14].transform.localPosition = new Vector3(-258, -217, 0) + StaticValues.right * Mathf.PingPong((Time.time - localTime) * 1.0f, 2.0f) * 100;


                    }
                    else if (checkPointIndex == 4)
                    {
                        if (mustExecuteTaskStageThree)
                        {
                            // Only object 7 is switched on, and no completion condition is checked
                            // at this checkpoint.
                            mustExecuteTaskStageThree = false;

                            // Turn notification and enemy marker on
                            levelManager.ToggleTutorialObjects(new int[] { 7 }, true);
                        }
                    }
                    else if (checkPointIndex == 5)
                    {
                        if (mustExecuteTaskStageFour == true)
                        {
                            // Stage four shows 7, 15 and 16 and moves 16 under leftSide1UI with x
                            // scale -1, which mirrors it for that side of the screen.
                            mustExecuteTaskStageFour = false;

                            // Turn notification and enemy marker on
                            levelManager.ToggleTutorialObjects(new int[] { 7, 15 }, true);

                            levelManager.ToggleTutorialObjects(16, true);

                            localTime = Time.time;

                            levelManager.tutorialObjects[16].transform.SetParent(levelManager.leftSide1UI);
                            levelManager.tutorialObjects[16].transform.localScale = new Vector3(-1, 1, 1);
                        }
                        else if (playerVessels[0].thisTransform.position.y < playerVessels[0].submergedDepth + 1 && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {
                            // Runs once the player vessel's y position falls below submergedDepth
                            // + 1. For a submergedDepth of -20, that is any y under -19.
                            levelManager.ToggleTutorialObjects(16, false);

                            currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();
                        }

                        // Animate notification indicator

                        levelManager.tutorialObjects[16].transform.localPosition = new Vector3(300, -306, 0) + StaticValues.right * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                    }
                    else if (checkPointIndex == 6)
                    {
                        if (mustExecuteTaskStageFive)
                        {
                            // Stage five reuses object 14 with the rising sawtooth from (-158,
                            // -157). The checkpoint completes once the camera is below water, at
                            // height offset 0, with no active touch.
                            mustExecuteTaskStageFive = false;

                            // Turn notification and enemy marker on
                            levelManager.ToggleTutorialObjects(14, true);

                            localTime = Time.time;
                        }
                        else if (playerCamController.isAboveWater == false && playerCamController.GetCurrentHeightOffSet() == 0 && playerCamController.IsCameraTouchActive() == false && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {
                            currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                            levelManager.ToggleTutorialObjects(14, false);
                        }


                        // Animate indicator

                        levelManager.tutorialObjects[14].transform.localPosition = new Vector3(-158, -157, 0) + StaticValues.up * (Mathf.RoundToInt((Time.time - localTime) * 300) % 1000) / 5f;

                    }
                    else if (checkPointIndex == 7)
                    {
                        if (mustExecuteTaskStageSix)
                        {
                            // Stage six moves arrow 16 under rightSide2UI and resets its scale to
                            // one, undoing the mirror from checkpoint 5. Stage seven hides it once
                            // speedInKnots exceeds 10. Neither stage triggers the checkpoint.
                            mustExecuteTaskStageSix = false;

                            levelManager.ToggleTutorialObjects(6, true);

                            levelManager.ToggleTutorialObjects(16, true);

                            levelManager.tutorialObjects[16].transform.SetParent(levelManager.rightSide2UI);
                            levelManager.tutorialObjects[16].transform.localScale = Vector3.one;

                            localTime = Time.time;

                        }
                        else if (mustExecuteTaskStageSeven == true)
                        {
                            if (playerVessels[0].speedInKnots > 10)
                            {
                                mustExecuteTaskStageSeven = false;

                                levelManager.ToggleTutorialObjects(16, false);
                            }
                        }

                        // Animate indicator

                        levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-155, -17, 0) + StaticValues.right * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                    }
                    else if (checkPointIndex == 8)
                    {
                        if (mustExecuteTaskStageEight)
                        {
                            // Stage eight mirrors the arrow on leftSide1UI again. Completion is
                            // the reverse of checkpoint 5: y must rise above surfacedDepth - 1, so
                            // with a surfacedDepth of 0 that is any y above -1.
                            mustExecuteTaskStageEight = false;

                            levelManager.ToggleTutorialObjects(16, true);

                            localTime = Time.time;

                            levelManager.tutorialObjects[16].transform.SetParent(levelManager.leftSide1UI);
                            levelManager.tutorialObjects[16].transform.localScale = new Vector3(-1, 1, 1);

                        }
                        else if (playerVessels[0].thisTransform.position.y > playerVessels[0].surfacedDepth - 1 && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {
                            levelManager.ToggleTutorialObjects(16, false);

                            currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();
                        }

                        // Animate indicator

                        levelManager.tutorialObjects[16].transform.localPosition = new Vector3(300, -134, 0) + StaticValues.right * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                    }

                    break;


                //
                //   Sixth Level
                //

                case 6:

                    // While either of the first two player vessels is broken apart, no checkpoint
                    // logic runs. LevelFailed is asked on every such call, and the failed flag is
                    // set only once it returns true. playerVessels needs at least two entries in
                    // this level.
                    if (playerVessels[0].brokenApart == true || playerVessels[1].brokenApart == true)
                    {
                        // Check for level failed

                        if (levelManager.LevelFailed() == true)
                        {
                            // Fail Level

                            mustExecuteLevelFailedTasks = true;
                        }

                        return;
                    }

                    if (checkPointIndex == 0)
                    {
                        // Level initiated

                        if (mustExecuteLevelInitiatedTasks)
                        {
                            // Calls MultiplyOffensiveAndDefensiveMultipliers(0.5f, 1) on enemy 0
                            // once at level start.
                            mustExecuteLevelInitiatedTasks = false;

                            // Turn Off All Tutorial objects

                            levelManager.ToggleTutorialObjects(new int[] { 1, 7, 9, 10 }, false);

                            // Enemy takes wider turns, so deactivate mine trap

                            enemyVessels[0].MultiplyOffensiveAndDefensiveMultipliers(0.5f, 1);

                        }
                    }
                    else if (checkPointIndex == 3)
                    {
                        if (mustExecuteTaskStageOne)
                        {
                            // The inner test repeats the latch check. The trigger happens on the
                            // first call after enemy 0 fires its deck gun.
                            if (enemyVessels[0].DidVesselFireItsDeckGun() == true && mustExecuteTaskStageOne == true)
                            {
                                mustExecuteTaskStageOne = false;

                                currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();
                            }
                        }
                    }
                    else if (checkPointIndex == 7)
                    {
                        if (mustExecuteTaskStageTwo == true)
                        {
                            // Stage two hands the second player vessel over to the player. It sets
                            // PlayerAllegiance and the Aggressive stance, creates the vessel's
                            // button and shows arrow 16 mirrored under leftSide2UI.
                            mustExecuteTaskStageTwo = false;

                            // activate allegiance for player's second vessel

                            playerVessels[1].allegiance = AllegianceControl.PlayerAllegiance;

                            playerVessels[1].vesselStance = VesselStance.Aggressive;

                            levelManager.CreateNavalVesselButton(playerVessels[1]);

                            levelManager.ToggleTutorialObjects(16, true);

                            levelManager.tutorialObjects[16].transform.localScale = new Vector3(-1, 1, 1);
                            levelManager.tutorialObjects[16].transform.SetParent(levelManager.leftSide2UI);

                            localTime = Time.time;
                        }
                        else if (NavalVesselControl.currentNavalVessel == playerVessels[1] && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {

                            // Completes once the current vessel is playerVessels[1].
                            // IgnoreButtonTaps(true) is then set on the first vessel's button, and
                            // objects 6 and 11 are hidden.
                            currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                            playerVessels[0].navalVesselButton.IgnoreButtonTaps(true);

                            levelManager.ToggleTutorialObjects(16, false);

                            levelManager.ToggleTutorialObjects(new int[] { 6, 11 }, false);

                        }

                        levelManager.tutorialObjects[16].transform.localPosition = new Vector3(130, 220, 0) + StaticValues.right * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;


                    }
                    else if (checkPointIndex == 8)
                    {
                        if (mustExecuteTaskStageThree == true)
                        {
                            mustExecuteTaskStageThree = false;

                            levelManager.ToggleTutorialObjects(16, true);

                            levelManager.tutorialObjects[16].transform.SetParent(levelManager.leftSide1UI);
                            levelManager.tutorialObjects[16].transform.localScale = new Vector3(-1, 1, 1);

                            localTime = Time.time;
                        }
                        else if (playerVessels[1].surfaceVisibility < 0.15f && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {
                            // Runs when playerVessels[1].surfaceVisibility drops under 0.15, for
                            // example at 0.1. Objects 6 and 11 are then shown again.
                            currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                            // turn off tutorial

                            levelManager.ToggleTutorialObjects(16, false);

                            levelManager.ToggleTutorialObjects(new int[] { 6, 11 }, true);


                        }

                        levelManager.tutorialObjects[16].transform.localPosition = new Vector3(300, -306, 0) + StaticValues.right * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;

                    }
                    else if (checkPointIndex == 9)
                    {
                        if (mustExecuteTaskStageFour)
                        {
                            // Stage four scales enemy 1's multipliers by (1, 3), sets its sonar
                            // visibility bounds to (0.5, 1) and gives the first player vessel the
                            // IgnoreAll stance.
                            mustExecuteTaskStageFour = false;

                            // enemies become aggressive

                            enemyVessels[1].MultiplyOffensiveAndDefensiveMultipliers(1, 3);

                            enemyVessels[1].UpdateSonarVisibilityBounds(0.5f, 1);

                            playerVessels[0].vesselStance = VesselStance.IgnoreAll;

                        }
                        else if (playerCamController.isAboveWater == true)
                        {
                            // Completes when enemy 1 is destroyed, or when its health display is
                            // enabled while it and playerVessels[1] can see each other. Above
                            // water the whole-vessel visibility test is used, and below water the
                            // centre-to-centre test. Both branches trigger only while the
                            // checkpoint is untriggered.
                            if (enemyVessels[1].destroyed == true || (enemyVessels[1].navalVesselReticle.vesselHealth.enabled == true && NavalVesselControl.AreVesselsVisibleToOneAnother(playerVessels[1], enemyVessels[1])))
                            {
                                if (currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                                {
                                    currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();
                                }
                            }
                        }
                        else if (enemyVessels[1].destroyed == true || (enemyVessels[1].navalVesselReticle.vesselHealth.enabled == true && NavalVesselControl.AreVesselCenterssVisibleToOneAnother(playerVessels[1], enemyVessels[1])))
                        {
                            if (currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                            {
                                currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();
                            }
                        }
                    }
                    else if (checkPointIndex == 10)
                    {
                        if (mustExecuteTaskStageFive)
                        {
                            // Once the vessel centres can see each other, the engine power slider
                            // is set to 0.25 at once and objects 6 and 11 are hidden. No
                            // checkpoint is triggered here.
                            if (NavalVesselControl.AreVesselCenterssVisibleToOneAnother(playerVessels[1], enemyVessels[1]))
                            {
                                mustExecuteTaskStageFive = false;

                                levelManager.enginePowerSlider.SetValueInstant2(0.25f);

                                levelManager.ToggleTutorialObjects(new int[] { 6, 11 }, false);
                            }
                        }
                    }
                    break;


                //
                //   Seventh Level
                //

                case 7:
                    // Uses the same guard as level 6 but checks only the first player vessel.
                    if (playerVessels[0].brokenApart == true)
                    {
                        // Check for level failed

                        if (levelManager.LevelFailed() == true)
                        {
                            // Fail Level

                            mustExecuteLevelFailedTasks = true;
                        }

                        return;
                    }

                    if (checkPointIndex == 0)
                    {
                        // Level initiated

                        if (mustExecuteLevelInitiatedTasks)
                        {
                            mustExecuteLevelInitiatedTasks = false;

                            // Turn Off All Tutorial objects

                            levelManager.ToggleTutorialObjects(new int[] { 1, 9, 10 }, false);

                            // Make Vessel Stronger

                            playerVessels[0].offensiveMultiplier *= 2;
                            // Doubles the player vessel's offensive multiplier, scales its
                            // defensive multiplier by 0.66 and caps both of enemy 0's maximum
                            // speeds at 1.
                            playerVessels[0].defensiveMultiplier *= 0.66f;

                            // Make Last Escape Attempt attempt longer

                            enemyVessels[0].maxSpeedSurfaced = 1;
                            enemyVessels[0].maxSpeedSubmerged = 1;
                        }
                    }
                    else if (checkPointIndex == 6)
                    {
                        if (mustExecuteTaskStageOne)
                        {
                            // Completes when enemy 0 fires its deck gun or its health display is
                            // enabled, whichever happens first.
                            if (enemyVessels[0].DidVesselFireItsDeckGun() == true || enemyVessels[0].navalVesselReticle.vesselHealth.enabled == true)
                            {
                                mustExecuteTaskStageOne = false;

                                currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();
                            }
                        }
                    }
                    else if (checkPointIndex == 13)
                    {
                        // Checkpoint 13 shows the mirrored arrow bobbing at (300, -306) under
                        // leftSide1UI, and checkpoint 14 hides it.
                        if (mustExecuteTaskStageTwo == true)
                        {
                            mustExecuteTaskStageTwo = false;

                            levelManager.ToggleTutorialObjects(16, true);

                            localTime = Time.time;

                            levelManager.tutorialObjects[16].transform.SetParent(levelManager.leftSide1UI);
                            levelManager.tutorialObjects[16].transform.localScale = new Vector3(-1, 1, 1);
                        }

                        levelManager.tutorialObjects[16].transform.localPosition = new Vector3(300, -306, 0) + StaticValues.right * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                    }
                    else if (checkPointIndex == 14)
                    {
                        if (mustExecuteTaskStageThree == true)
                        {
                            mustExecuteTaskStageThree = false;

                            levelManager.ToggleTutorialObjects(16, false);
                        }
                    }

                    break;


                //
                //   Eigth Level
                //

                case 8:
                    if (checkPointIndex == 0)
                    {
                        // Level initiated

                        if (mustExecuteLevelInitiatedTasks)
                        {
                            // At level 8 start, most tutorial objects are hidden, including 2,
                            // which the other levels leave alone. Object 10 is shown, the tint
                            // helper is called with false on the map control buttons and the
                            // notification slides in.
                            mustExecuteLevelInitiatedTasks = false;

                            // Turn Off All Tutorial objects

                            levelManager.ToggleTutorialObjects(new int[] { 1, 2, 3, 5, 6, 7, 8, 9, 11, 12, 15 }, false);

                            // Turn on the enemy submarines icon on tactical map

                            levelManager.ToggleTutorialObjects(10, true);

                            // Disable map controls

                            MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.mapControlButtons, false);

                            // Turn player engines notification on

                            levelManager.ToggleSlidingNotificationIn(true);
                        }
                    }
                    else if (checkPointIndex == 2)
                    {
                        // Checkpoint 2 is a map tutorial built as a chain of latches. Stage one
                        // shows the arrow, stage two waits for the map screen, stage three waits
                        // for playerVessels[1] to be selected, stage four waits for a path drawn
                        // to enemy 0, and stage five waits for the map to close. Each branch needs
                        // the previous latch to be cleared.
                        if (mustExecuteTaskStageOne == true)
                        {
                            mustExecuteTaskStageOne = false;

                            levelManager.ToggleTutorialObjects(16, true);

                            // The arrow is placed at (-175, 75) and, from stage two on, bobs with
                            // the 2-second PingPong.
                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-175, 75, 0);

                            localTime = Time.time;

                            MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.tutorialTextGO, true);

                            levelManager.mapManager.tutorialText.text = I2.Loc.LocalizationManager.GetTranslation("TUTORIAL/_MAP_TUT1");
                        }
                        else if (mustExecuteTaskStageOne == false && mustExecuteTaskStageTwo == true)
                        {
                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-175, 75, 0) + StaticValues.right * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;

                            // When the map opens, stage two slides the notification out and calls
                            // the tint helper with true on the tap hint. It passes player 0's blip
                            // to UpdateIgnoreNavalVesselBlip, disables panning and switches
                            // localTime to Time.unscaledTime for the map hints.
                            if (levelManager.mapScreenGO.activeInHierarchy == true)
                            {
                                mustExecuteTaskStageTwo = false;

                                levelManager.ToggleSlidingNotificationIn(false);

                                MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.tutorialTapHolder.gameObject, true);

                                levelManager.UpdateIgnoreNavalVesselBlip(playerVessels[0].navalVesselBlip);

                                levelManager.mapManager.TogglePanning(false);

                                localTime = Time.unscaledTime;

                                MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.tutorialTextGO, true);

                                levelManager.mapManager.tutorialText.text = I2.Loc.LocalizationManager.GetTranslation("TUTORIAL/_MAP_TUT1");
                            }
                        }
                        else if (mustExecuteTaskStageTwo == false && mustExecuteTaskStageThree == true)
                        {
                            // Closing the map before the vessel is selected re-enables panning,
                            // calls the tint helper with false on the tap hint and sets stages one
                            // and two back to true. The tutorial restarts from stage one on the
                            // next call, and the return skips the rest of this call.
                            if (levelManager.mapScreenGO.activeInHierarchy == false)
                            {
                                levelManager.mapManager.TogglePanning(true);

                                MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.tutorialTapHolder.gameObject, false);

                                mustExecuteTaskStageOne = true;

                                mustExecuteTaskStageTwo = true;

                                return;
                            }
                            else
                            {
                                levelManager.mapManager.tutorialTapHolder.localPosition = new Vector3(-420, -525, 0) + StaticValues.up * Mathf.PingPong((Time.unscaledTime - localTime) * 1.5f, 1.5f) * 10f;


                                // Selecting the blip linked to playerVessels[1] moves on to stage
                                // four. The tap hint is swapped for the swipe hint at (-525,
                                // -634), and the text changes to the second map message. A null
                                // current blip is skipped.
                                if (levelManager.mapManager.currentNavalVesselBlip != null && levelManager.mapManager.currentNavalVesselBlip.linkedNavalVessel == playerVessels[1])
                                {
                                    mustExecuteTaskStageThree = false;

                                    MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.tutorialTapHolder.gameObject, false);

                                    MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.tutorialSwipeHolder.gameObject, true);

                                    levelManager.mapManager.tutorialSwipeHolder.localPosition = new Vector3(-525, -634, 0);

                                    levelManager.mapManager.tutorialText.text = I2.Loc.LocalizationManager.GetTranslation("TUTORIAL/_MAP_TUT2");
                                }
                            }
                        }
                        else if (mustExecuteTaskStageThree == false && mustExecuteTaskStageFour == true)
                        {
                            // Closing the map during stage four resets stages one to three and
                            // calls the tint helper with false on both hints, which restarts the
                            // sequence from stage one.
                            if (levelManager.mapScreenGO.activeInHierarchy == false)
                            {
                                levelManager.mapManager.TogglePanning(true);

                                MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.tutorialTapHolder.gameObject, false);

                                MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.tutorialSwipeHolder.gameObject, false);

                                mustExecuteTaskStageOne = true;

                                mustExecuteTaskStageTwo = true;

                                mustExecuteTaskStageThree = true;

                                return;
                            }
                            else
                            {
                                if (levelManager.mapManager.screenState == MapScreenState.ShowingVesselPath)
                                {
                                    // check if path is drawn

                                    int count = playerVessels[1].userProvidedPath.Count;

                                    // A path counts only if it has more than 50 points and its
                                    // last point lies within 500 units of enemy 0, compared as
                                    // squared distances (500 × 500 = 250000). A path of 40 points
                                    // fails however close its end is.
                                    if (count > 50 && Vector3.SqrMagnitude(playerVessels[1].userProvidedPath[count - 1] - enemyVessels[0].thisTransform.position) < 500 * 500)
                                    {
                                        mustExecuteTaskStageFour = false;

                                        levelManager.mapManager.ToggleVesselSelection(false);

                                        MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.tutorialSwipeHolder.gameObject, false);

                                        // Indicate Map Close

                                        MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.tutorialMapCloseHolder.gameObject, true);

                                        MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.tutorialTextGO, true);

                                        levelManager.mapManager.tutorialText.text = I2.Loc.LocalizationManager.GetTranslation("TUTORIAL/_MAP_TUT3");

                                        localTime = Time.unscaledTime;
                                    }
                                    else
                                    {
                                        // Any path that fails the test is cleared at once. The map
                                        // is recentred on the vessel and the screen is put back to
                                        // VesselSelected, so the player has to draw again.
                                        playerVessels[1].userProvidedPath.Clear();

                                        levelManager.mapManager.CenterMapToVessel(playerVessels[1].thisTransform.position, false);

                                        levelManager.mapManager.screenState = MapScreenState.VesselSelected;
                                    }
                                }
                            }
                        }
                        else if (mustExecuteTaskStageFour == false && mustExecuteTaskStageFive == true)
                        {
                            // Stage five bobs the map-close hint downward on unscaled time. Once
                            // the map closes, it restores the notification, vessel selection and
                            // panning, hides the arrow, clears the ignored blip, shows the usual
                            // tutorial objects and triggers the checkpoint.
                            levelManager.mapManager.tutorialMapCloseHolder.localPosition = new Vector3(0, -66, 0) - StaticValues.up * Mathf.PingPong((Time.unscaledTime - localTime) * 1.5f, 1.5f) * 15;

                            if (levelManager.mapScreenGO.activeInHierarchy == false)
                            {
                                mustExecuteTaskStageFive = false;

                                levelManager.ToggleSlidingNotificationIn(true);

                                levelManager.mapManager.ToggleVesselSelection(true);

                                levelManager.mapManager.TogglePanning(true);

                                levelManager.ToggleTutorialObjects(16, false);

                                levelManager.UpdateIgnoreNavalVesselBlip(null);

                                levelManager.ToggleTutorialObjects(new int[] { 2, 3, 4, 5, 6, 8, 11, 12, 15 }, true);

                                currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();
                            }
                        }
                    }
                    else if (checkPointIndex == 3)
                    {
                        if (mustExecuteTaskStageSix)
                        {
                            // Completes when enemy 0 fires its deck gun or is destroyed, then
                            // slides the notification out.
                            if (enemyVessels[0].DidVesselFireItsDeckGun() == true || enemyVessels[0].destroyed == true)
                            {
                                mustExecuteTaskStageSix = false;

                                currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                                levelManager.ToggleSlidingNotificationIn(false);
                            }
                        }
                    }
                    break;


                //
                //   Ninth Level
                //

                case 9:
                    if (checkPointIndex == 0)
                    {
                        // Level initiated

                        if (mustExecuteLevelInitiatedTasks)
                        {
                            // Level 9 also hides object 16 at start, in addition to the standard
                            // list.
                            mustExecuteLevelInitiatedTasks = false;

                            // Disable enemy paths

                            levelManager.TogglePaths(false);

                            // Turn Off All Tutorial objects

                            levelManager.ToggleTutorialObjects(new int[] { 1, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 15, 16 }, false);
                        }
                    }
                    else if (checkPointIndex == 3)
                    {
                        if (mustExecuteTaskStageOne == true)
                        {
                            // Stage one stops player 0's engines, shows objects 1 and 16 and puts
                            // the arrow under bottomUI rotated -90 degrees.
                            mustExecuteTaskStageOne = false;

                            playerVessels[0].ToggleEngines(false);

                            levelManager.ToggleTutorialObjects(new int[] { 1, 16 }, true);

                            localTime = Time.time;

                            levelManager.tutorialObjects[16].transform.SetParent(levelManager.bottomUI);
                            levelManager.tutorialObjects[16].transform.localRotation = Quaternion.Euler(0f, 0f, -90f);
                        }
                        else if (mustExecuteTaskStageTwo)
                        {
                            // Stage two completes when enemy 0's reticle shows any indicator type
                            // other than Disabled, and the engines restart. Object 16 is in the
                            // list switched on, but the call after it switches 16 off, so the
                            // arrow ends up hidden.
                            if (enemyVessels[0].navalVesselReticle.currentIndicatorType != ReticleIndicatorType.Disabled)
                            {
                                mustExecuteTaskStageTwo = false;

                                currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                                levelManager.ToggleTutorialObjects(new int[] { 1, 3, 4, 5, 6, 8, 10, 11, 12, 15, 16 }, true);

                                playerVessels[0].ToggleEngines(true);

                                levelManager.ToggleTutorialObjects(16, false);

                            }

                        }

                        // The arrow position depends on whether shipGroupedIcons[2] is active:
                        // (70, 145) if it is, otherwise (-10, 115). The check runs on every call.
                        if (levelManager.shipGroupedIcons[2].gameObject.activeInHierarchy == true)
                        {
                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(70, 145, 0) + StaticValues.up * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                        }
                        else
                        {
                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-10, 115, 0) + StaticValues.up * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                        }
                    }
                    else if (checkPointIndex == 6)
                    {
                        if (mustExecuteTaskStageThree == true)
                        {
                            // Stage three repeats the pattern for enemy 1: the engines stay
                            // stopped until its reticle indicator is no longer Disabled.
                            mustExecuteTaskStageThree = false;

                            levelManager.ToggleTutorialObjects(16, true);

                            localTime = Time.time;

                            playerVessels[0].ToggleEngines(false);
                        }
                        else if (mustExecuteTaskStageFour == true)
                        {
                            if (enemyVessels[1].navalVesselReticle.currentIndicatorType != ReticleIndicatorType.Disabled)
                            {
                                mustExecuteTaskStageFour = false;

                                playerVessels[0].ToggleEngines(true);

                                currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                                levelManager.ToggleTutorialObjects(16, false);
                            }
                        }

                        if (levelManager.shipGroupedIcons[2].gameObject.activeInHierarchy == true)
                        {
                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(70, 145, 0) + StaticValues.up * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                        }
                        else
                        {
                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-10, 115, 0) + StaticValues.up * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                        }
                    }
                    break;

                //
                //   Tenth Level
                //

                case 10:
                    // Check Failure CheckPoint

                    if (failureCheckPointTransform == null)
                    {
                        // The failure checkpoint is looked up by child name while the field is
                        // null. On that call the else-if skips the checkpoint 0 to 3 branch, but
                        // the rest of the case still runs.
                        failureCheckPointTransform = currentLevelData.transform.FindChild("FailureCheckPoint").GetComponent<CheckPoint>();
                    }
                    else if (checkPointIndex <= 3)
                    {
                        // While checkPointIndex is between 0 and 3, the failure checkpoint is
                        // armed and announced once, after enemy 0 first detects an enemy.
                        if (mustExecuteTaskStageNine == true && enemyVessels[0].HasDetectedEnemy())
                        {
                            // Enable checkpoint watcher

                            failureCheckPointTransform.EnableCheckPoint(this);

                            levelManager.ShowNotification(failureCheckPointTransform);

                            mustExecuteTaskStageNine = false;
                        }

                        // Check for fail level condition

                        if (failureCheckPointTransform.isTriggered == true)
                        {
                            // A triggered failure checkpoint fails the level only when LevelFailed
                            // agrees. The return then skips the checkpoint handling below.
                            if (levelManager.LevelFailed() == true)
                            {
                                // Fail Level

                                mustExecuteLevelFailedTasks = true;

                                return;
                            }
                        }
                    }

                    // Check For Movements And Triggers

                    if (checkPointIndex == 0)
                    {
                        if (mustExecuteLevelInitiatedTasks == true)
                        {
                            // Level 10 start hides the dashboard tutorial objects, slides the
                            // notification in and disables paths.
                            mustExecuteLevelInitiatedTasks = false;

                            // Turn off dashboard indicators

                            levelManager.ToggleTutorialObjects(new int[] { 6, 7, 8, 9, 10, 11, 12, 15 }, false);

                            // Show notification screen to active engines

                            levelManager.ToggleSlidingNotificationIn(true);

                            // disable paths

                            levelManager.TogglePaths(false);

                            // Make Last enemy vessel a little easier

                            enemyVessels[0].health = enemyVessels[0].health * 0.5f;
                            // Halves the health of enemies 0 and 1 and sets currentHealth to the
                            // new value. A health of 400 becomes 200, with currentHealth also 200.
                            enemyVessels[0].currentHealth = enemyVessels[0].health;
                            enemyVessels[1].health = enemyVessels[1].health * 0.5f;
                            enemyVessels[1].currentHealth = enemyVessels[1].health;

                            // Move offshore pillar structure to another layer

                            GameObject.Find("DrillingWell_Pillars").layer = 11;

                        }
                    }
                    else if (checkPointIndex == 3)
                    {
                        if (mustExecuteTaskStageOne == true)
                        {
                            // Shows the arrow under bottomUI rotated -90 degrees. The checkpoint
                            // completes when silent running is switched on, and objects 1 and 16
                            // are then hidden.
                            mustExecuteTaskStageOne = false;

                            // Show Diving Indicator

                            levelManager.ToggleTutorialObjects(16, true);

                            localTime = Time.time;

                            levelManager.tutorialObjects[16].transform.SetParent(levelManager.bottomUI);
                            levelManager.tutorialObjects[16].transform.localRotation = Quaternion.Euler(0f, 0f, -90f);
                        }

                        // Animate Tutoral Notification Arrow

                        if (levelManager.submarineGroupedIcons[2].gameObject.activeInHierarchy == true)
                        {
                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(70, 145, 0) + StaticValues.up * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                        }
                        else
                        {
                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-10, 115, 0) + StaticValues.up * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                        }

                        if (playerVessels[0].silentRunOn == true && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {
                            currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                            levelManager.ToggleTutorialObjects(1, false);

                            levelManager.ToggleTutorialObjects(16, false);
                        }
                    }
                    else if (checkPointIndex == 4)
                    {
                        // Completes once both enemies are below 5 knots, and object 1 is shown
                        // again.
                        if (mustExecuteTaskStageThree == true && enemyVessels[0].speedInKnots < 5 && enemyVessels[1].speedInKnots < 5)
                        {
                            mustExecuteTaskStageThree = false;

                            currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                            levelManager.ToggleTutorialObjects(1, true);

                            // Puts the pillar object on layer 9, after level start assigned layer
                            // 11. GameObject.Find looks it up by name on each of these calls.
                            GameObject.Find("DrillingWell_Pillars").layer = 9;
                        }
                    }
                    else if (checkPointIndex == 5)
                    {
                        if (mustExecuteTaskStageFour)
                        {
                            // Stage four waits for the sliding notification to be fully on. It
                            // then shows 6, 9, 10, 15 and the arrow and re-enables paths.
                            if (levelManager.IsSlidingNotificationFullyOn() == true)
                            {
                                mustExecuteTaskStageFour = false;

                                levelManager.ToggleTutorialObjects(new int[] { 6, 9, 10, 15 }, true);

                                levelManager.ToggleTutorialObjects(16, true);

                                localTime = Time.time;

                                levelManager.TogglePaths(true);
                            }
                        }

                        // The hint follows silent running on every call. While it is on, 7 and 11
                        // are hidden, the ballast slider tint call gets false and the arrow bobs
                        // at the grouped-icon position. While it is off, stage five shows 7 and 11
                        // once and moves the arrow under rightSide1UI, bobbing at (-165, -185).
                        if (NavalVesselControl.currentNavalVessel.silentRunOn == true)
                        {
                            levelManager.ToggleTutorialObjects(new int[] { 7, 11 }, false);

                            MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.ballastTankSliderGO, false);

                            if (levelManager.submarineGroupedIcons[2].gameObject.activeInHierarchy == true)
                            {
                                levelManager.tutorialObjects[16].transform.localPosition = new Vector3(70, 145, 0) + StaticValues.up * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                            }
                            else
                            {
                                levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-10, 115, 0) + StaticValues.up * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                            }
                        }
                        else
                        {
                            if (mustExecuteTaskStageFive == true)
                            {
                                mustExecuteTaskStageFive = false;

                                levelManager.ToggleTutorialObjects(new int[] { 7, 11 }, true);

                                levelManager.tutorialObjects[16].transform.SetParent(levelManager.rightSide1UI);

                                localTime = Time.time;
                            }

                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-165, -185, 0) + StaticValues.up * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                        }
                    }
                    else if (checkPointIndex == 7)
                    {
                        if (mustExecuteTaskStageSix)
                        {
                            // Slides the notification out, hides the arrow, calls
                            // ResetTorpedoFiringSonarVisibilityBump on the current vessel and
                            // activates enemy 1.
                            mustExecuteTaskStageSix = false;

                            levelManager.ToggleSlidingNotificationIn(false);

                            levelManager.ToggleTutorialObjects(16, false);

                            NavalVesselControl.currentNavalVessel.ResetTorpedoFiringSonarVisibilityBump();

                            enemyVessels[1].gameObject.SetActive(true);

                        }
                    }

                    break;

                //
                //   Eleventh level
                //

                case 11:
                    if (mustExecuteLevelInitiatedTasks)
                    {
                        // When enemy 0's reticle shows an indicator that is neither Disabled nor
                        // NoIndicator, the current checkpoint's target and
                        // currentCheckPointTransform are cleared. The init latch is also cleared,
                        // which unlocks the distance check below.
                        if (enemyVessels[0].navalVesselReticle.currentIndicatorType != ReticleIndicatorType.Disabled && enemyVessels[0].navalVesselReticle.currentIndicatorType != ReticleIndicatorType.NoIndicator)
                        {
                            currentLevelData.checkPoints[checkPointIndex].checkPointTarget = null;

                            levelManager.currentCheckPointTransform = null;

                            mustExecuteLevelInitiatedTasks = false;
                        }
                    }

                    // This runs only once the convoy has been spotted and until the failure
                    // checkpoint is armed once.
                    if (mustExecuteLevelInitiatedTasks == false && mustExecuteTaskStageTwo == true)
                    {
                        // Check for activate of failure checkpoint

                        int count = playerVessels.Count;
                        // On each call, checks whether any player vessel is within 1000 units of
                        // enemy 0 (squared, 1,000,000). If none is, the failure checkpoint is
                        // armed and announced once. An empty playerVessels list passes at once.
                        // globalCounter is a class field reused as the loop variable.
                        bool notReached = true;

                        for (globalCounter = 0; globalCounter < count; globalCounter++)
                        {
                            // check for distance between convoy vessels and ambushing ship

                            if (Vector3.SqrMagnitude(enemyVessels[0].thisTransform.position - playerVessels[globalCounter].thisTransform.position) < (1000 * 1000))
                            {
                                notReached = false;
                            }
                        }

                        // Activate failure checkpoint here

                        if (notReached == true)
                        {
                            currentLevelData.failureCheckPoint.EnableCheckPoint(this);

                            levelManager.ShowNotification(currentLevelData.failureCheckPoint);

                            mustExecuteTaskStageTwo = false;
                        }
                    }

                    break;

                //
                //   Twelvth Level
                //

                case 12:

                    // Check objective

                    if (mustExecuteLevelInitiatedTasks == true)
                    {
                        // Halves the health of enemies 0 and 1, resets their currentHealth to
                        // match and scales their offensive multipliers by 0.75, all once.
                        mustExecuteLevelInitiatedTasks = false;

                        // Make Enemies' health easier

                        enemyVessels[0].health = enemyVessels[0].health * 0.5f;
                        enemyVessels[0].currentHealth = enemyVessels[0].health;
                        enemyVessels[1].health = enemyVessels[1].health * 0.5f;
                        enemyVessels[1].currentHealth = enemyVessels[1].health;

                        // Offensive multipliers

                        enemyVessels[0].offensiveMultiplier *= 0.75f;
                        enemyVessels[1].offensiveMultiplier *= 0.75f;
                    }

                    if (mustExecuteTaskStageOne == true)
                    {

                        // Arms the failure checkpoint once playerVessels[0] has been broken apart
                        // for more than 6 by TimeSinceBrokenApart. The latch keeps this to a
                        // single time.
                        if (playerVessels[0].brokenApart == true && playerVessels[0].TimeSinceBrokenApart() > 6)
                        {
                            currentLevelData.failureCheckPoint.EnableCheckPoint(this);

                            levelManager.ShowNotification(currentLevelData.failureCheckPoint);

                            mustExecuteTaskStageOne = false;
                        }


                    }

                    break;


                //
                //   Thirteen Level
                //

                case 13:
                    if (checkPointIndex == 0)
                    {
                        // Level initiated

                        if (mustExecuteLevelInitiatedTasks)
                        {
                            mustExecuteLevelInitiatedTasks = false;

                            // Make Enemies' health easier

                            enemyVessels[0].health = enemyVessels[0].health * 0.5f;
                            enemyVessels[0].currentHealth = enemyVessels[0].health;
                            enemyVessels[1].health = enemyVessels[1].health * 0.5f;
                            enemyVessels[1].currentHealth = enemyVessels[1].health;

                            // Turn Off All Tutorial objects

                            levelManager.ToggleTutorialObjects(new int[] { 6, 7, 8, 9, 10, 11, 12, 15 }, false);

                            // Show notification screen to active engines

                            levelManager.ToggleSlidingNotificationIn(true);

                            // Disable enemy paths

                            levelManager.TogglePaths(false);

                            // Level 13 also calls StickToUnderWaterTargetIndication once at start.
                            levelManager.StickToUnderWaterTargetIndication();

                        }
                    }
                    else if (checkPointIndex == 4)
                    {
                        if (mustExecuteTaskStageOne == true)
                        {
                            // Shows the arrow under bottomUI. Completion on silent running moves
                            // the arrow to rightSide1UI with the rotation StaticValues.one80,
                            // ready for the next checkpoint.
                            mustExecuteTaskStageOne = false;

                            levelManager.ToggleTutorialObjects(16, true);

                            localTime = Time.time;

                            levelManager.tutorialObjects[16].transform.SetParent(levelManager.bottomUI);
                            levelManager.tutorialObjects[16].transform.localRotation = Quaternion.Euler(0f, 0f, -90f);
                        }

                        // Animate Tutoral Notification Arrow

                        if (levelManager.submarineGroupedIcons[2].gameObject.activeInHierarchy == true)
                        {
                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(70, 145, 0) + StaticValues.up * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                        }
                        else
                        {
                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-10, 115, 0) + StaticValues.up * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;

                        }

                        if (playerVessels[0].silentRunOn == true && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {
                            currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                            levelManager.ToggleTutorialObjects(16, false);

                            levelManager.tutorialObjects[16].transform.SetParent(levelManager.rightSide1UI);
                            levelManager.tutorialObjects[16].transform.localRotation = StaticValues.one80;

                        }
                    }
                    else if (checkPointIndex == 5)
                    {
                        // The arrow appears and bobs only while the sliding notification is fully
                        // on. The completion test below runs regardless: engine power above 0.4,
                        // so 0.5 passes and 0.4 does not.
                        if (levelManager.IsSlidingNotificationFullyOn())
                        {
                            if (mustExecuteTaskStageTwo == true)
                            {
                                mustExecuteTaskStageTwo = false;

                                levelManager.ToggleTutorialObjects(6, true);

                                levelManager.ToggleTutorialObjects(16, true);

                                localTime = Time.time;
                            }

                            // Animate Tutorial Notifications

                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-155, -140, 0) + StaticValues.right * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                        }

                        if (levelManager.enginePowerSlider.GetValue() > .4f && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {
                            currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                            levelManager.ToggleTutorialObjects(16, false);
                        }
                    }
                    else if (checkPointIndex == 6)
                    {
                        if (mustExecuteTaskStageThree == true)
                        {
                            // Stage three re-enables paths, slides the notification out, shows 6,
                            // 9, 10, 11 and 15, sets engine power to 0.2 at once and puts the
                            // arrow back under bottomUI.
                            mustExecuteTaskStageThree = false;


                            levelManager.TogglePaths(true);

                            // Turn off engines notification

                            levelManager.ToggleSlidingNotificationIn(false);

                            levelManager.ToggleTutorialObjects(new int[] { 6, 9, 10, 11, 15 }, true);


                            // Set minimum power

                            levelManager.enginePowerSlider.SetValueInstant2(0.2f);

                            // Update pos Indicator

                            levelManager.ToggleTutorialObjects(16, true);

                            levelManager.tutorialObjects[16].transform.SetParent(levelManager.bottomUI);
                            levelManager.tutorialObjects[16].transform.localRotation = Quaternion.Euler(0f, 0f, -90f);

                            // The hint depends on silent running at this moment. If it is on,
                            // object 7 is hidden and the silent run button tint call gets true. If
                            // it is off, object 7 is shown and that call gets false. The ballast
                            // slider call gets false in both cases.
                            if (NavalVesselControl.currentNavalVessel.silentRunOn == true)
                            {
                                MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.silentRunButtonOnEngine, true);

                                levelManager.ToggleTutorialObjects(7, false);

                                MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.ballastTankSliderGO, false);

                            }
                            else
                            {
                                MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.silentRunButtonOnEngine, false);


                                levelManager.ToggleTutorialObjects(7, true);


                                MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.ballastTankSliderGO, false);
                            }
                        }

                        if (mustExecuteTaskStageFour == true)
                        {
                            // Stage four hides the arrow once silent running is off. Until then
                            // the arrow bobs at the grouped-icon position.
                            if (NavalVesselControl.currentNavalVessel.silentRunOn == false)
                            {
                                mustExecuteTaskStageFour = false;

                                levelManager.ToggleTutorialObjects(16, false);
                            }
                            else
                            {
                                if (levelManager.submarineGroupedIcons[2].gameObject.activeInHierarchy == true)
                                {
                                    levelManager.tutorialObjects[16].transform.localPosition = new Vector3(70, 145, 0) + StaticValues.up * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                                }
                                else
                                {
                                    levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-10, 115, 0) + StaticValues.up * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;
                                }
                            }
                        }
                    }
                    break;

                //
                //   Fourteen Level
                //

                case 14:
                    if (checkPointIndex == 0)
                    {
                        // Level Intiated

                        if (mustExecuteLevelInitiatedTasks)
                        {
                            // Like level 8, level 14 start shows object 10 and slides the
                            // notification in. It halves the health of enemies 0 to 4, so
                            // enemyVessels needs five entries.
                            mustExecuteLevelInitiatedTasks = false;

                            // Turn Off All Tutorial objects

                            levelManager.ToggleTutorialObjects(new int[] { 1, 3, 6, 7, 8, 9, 11, 12, 15 }, false);

                            // Turn on the enemy submarines icon on tactical map

                            levelManager.ToggleTutorialObjects(10, true);

                            // Turn player engines notification on

                            levelManager.ToggleSlidingNotificationIn(true);

                            // Make Enemies' health easier

                            enemyVessels[0].health = enemyVessels[0].health * 0.5f;
                            enemyVessels[0].currentHealth = enemyVessels[0].health;
                            enemyVessels[1].health = enemyVessels[1].health * 0.5f;
                            enemyVessels[1].currentHealth = enemyVessels[1].health;
                            enemyVessels[2].health = enemyVessels[2].health * 0.5f;
                            enemyVessels[2].currentHealth = enemyVessels[2].health;
                            enemyVessels[3].health = enemyVessels[3].health * 0.5f;
                            enemyVessels[3].currentHealth = enemyVessels[3].health;
                            enemyVessels[4].health = enemyVessels[4].health * 0.5f;
                            enemyVessels[4].currentHealth = enemyVessels[4].health;
                        }
                    }
                    else if (checkPointIndex == 4)
                    {
                        if (mustExecuteTaskStageOne == true)
                        {
                            // Stage one shows the arrow at (-175, 75) and calls the tint helper
                            // with true on the map text and tap hint. It reparents the tap hint
                            // onto the map screen, rotated -90 degrees at 1.25 scale, and sets the
                            // fourth map message.
                            mustExecuteTaskStageOne = false;

                            levelManager.ToggleTutorialObjects(16, true);

                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-175, 75, 0);

                            localTime = Time.time;

                            MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.tutorialTextGO, true);

                            MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.tutorialTapHolder.gameObject, true);

                            levelManager.mapManager.tutorialTapHolder.SetParent(levelManager.mapScreenGO.transform);

                            levelManager.mapManager.tutorialTapHolder.localRotation = Quaternion.Euler(0f, 0f, -90f);

                            levelManager.mapManager.tutorialTapHolder.localScale = Vector3.one * 1.25f;

                            levelManager.mapManager.tutorialText.text = I2.Loc.LocalizationManager.GetTranslation("TUTORIAL/_MAP_TUT4");
                        }
                        else if (mustExecuteTaskStageTwo == true)
                        {
                            levelManager.tutorialObjects[16].transform.localPosition = new Vector3(-175, 75, 0) + StaticValues.right * Mathf.PingPong((Time.time - localTime) * 1.5f, 1.5f) * 15;

                            // Opening the map hides the arrow and the sliding notification, and
                            // switches localTime to unscaled time for the tap hint.
                            if (levelManager.mapScreenGO.activeInHierarchy == true)
                            {
                                mustExecuteTaskStageTwo = false;

                                levelManager.ToggleTutorialObjects(16, false);

                                levelManager.ToggleSlidingNotificationIn(false);

                                localTime = Time.unscaledTime;
                            }
                        }
                        else if (mustExecuteTaskStageThree == true && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {
                            // Mark Completion

                            mustExecuteTaskStageThree = false;

                            // Stage three runs on the next call after the map opens. It turns the
                            // tap hint to +90 degrees and triggers the checkpoint once.
                            levelManager.mapManager.tutorialTapHolder.localRotation = Quaternion.Euler(0f, 0f, 90f);

                            // Start Submarine Navigation

                            currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                            levelManager.ToggleTutorialObjects(16, false);

                            localTime = Time.unscaledTime;
                        }

                        // The tap hint bobs at (405, 230) on unscaled time on every call while
                        // checkpoint 4 is current.
                        levelManager.mapManager.tutorialTapHolder.localPosition = new Vector3(405, 230, 0) + StaticValues.up * Mathf.PingPong((Time.unscaledTime - localTime) * 1.5f, 1.5f) * 10f;
                    }
                    else if (checkPointIndex == 5)
                    {
                        // Completes when the map is closed. It calls the tint helper with false on
                        // the map text and tap hint and shows the usual tutorial objects again.
                        if (mustExecuteTaskStageFour == true && levelManager.mapScreenGO.activeInHierarchy == false && currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                        {
                            mustExecuteTaskStageFour = false;

                            currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();

                            MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.tutorialTextGO, false);

                            MaterialTintHelper.ToggleDisableMaterialTintColorOfObjects(levelManager.mapManager.tutorialTapHolder.gameObject, false);

                            levelManager.ToggleTutorialObjects(new int[] { 1, 3, 6, 8, 10, 11, 12, 15 }, true);
                        }
                    }
                    break;
            }
        }
        else if (currentLevelData.levelType == LevelType.ConvoyAmbush)
        {
            if (mustExecuteLevelInitiatedTasks)
            {
                // Uses the same rules as story level 11. The checkpoint target is cleared once
                // enemy 0 is spotted, and the failure checkpoint is armed once no player vessel is
                // within 1000 units.
                if (enemyVessels[0].navalVesselReticle.currentIndicatorType != ReticleIndicatorType.Disabled && enemyVessels[0].navalVesselReticle.currentIndicatorType != ReticleIndicatorType.NoIndicator)
                {
                    currentLevelData.checkPoints[checkPointIndex].checkPointTarget = null;

                    levelManager.currentCheckPointTransform = null;

                    mustExecuteLevelInitiatedTasks = false;
                }
            }

            if (mustExecuteLevelInitiatedTasks == false && mustExecuteTaskStageTwo == true)
            {
                // Check for activate of failure checkpoint

                int count = playerVessels.Count;
                // Example: a player vessel 900 units away gives 810,000, under 1,000,000, and
                // keeps notReached false. At 1100 units it gives 1,210,000, which does not.
                bool notReached = true;

                for (globalCounter = 0; globalCounter < count; globalCounter++)
                {
                    // check for distance between convoy vessels and ambushing ship

                    if (Vector3.SqrMagnitude(enemyVessels[0].thisTransform.position - playerVessels[globalCounter].thisTransform.position) < (1000 * 1000))
                    {
                        notReached = false;
                    }
                }

                // Activate failure checkpoint here

                if (notReached == true)
                {
                    currentLevelData.failureCheckPoint.EnableCheckPoint(this);

                    levelManager.ShowNotification(currentLevelData.failureCheckPoint);

                    mustExecuteTaskStageTwo = false;
                }
            }
        }
        else if (currentLevelData.levelType == LevelType.ConvoyEscort)
        {
            if (mustExecuteLevelInitiatedTasks)
            {
                // Check if the escorted vessel is destroyed

                int lastIndex = playerVessels.Count - 1;

                // The last playerVessels entry is the vessel checked here. Once it has been broken
                // apart for more than 6 by TimeSinceBrokenApart, the failure checkpoint is armed
                // and announced, and the latch stops further checks.
                if (playerVessels[lastIndex].brokenApart == true && playerVessels[lastIndex].TimeSinceBrokenApart() > 6)
                {
                    currentLevelData.failureCheckPoint.EnableCheckPoint(this);

                    levelManager.ShowNotification(currentLevelData.failureCheckPoint);

                    mustExecuteLevelInitiatedTasks = false;
                }
            }
        }
        else if (currentLevelData.levelType == LevelType.TreasureHuntMission)
        {
            if (mustExecuteLevelInitiatedTasks)
            {
                // Calls StickToUnderWaterTargetIndication once for treasure hunt missions.
                mustExecuteLevelInitiatedTasks = false;

                levelManager.StickToUnderWaterTargetIndication();
            }
        }
        else if (currentLevelData.levelType == LevelType.BreakOutMission)
        {
            if (mustExecuteLevelInitiatedTasks)
            {
                // Fail when any of the player vessels is destroyed

                int count = playerVessels.Count;

                // Any broken-apart player vessel arms and announces the failure checkpoint, and
                // the latch is then cleared.
                for (globalCounter = 0; globalCounter < count; globalCounter++)
                {
                    if (playerVessels[globalCounter].brokenApart == true)
                    {
                        currentLevelData.failureCheckPoint.EnableCheckPoint(this);

                        levelManager.ShowNotification(currentLevelData.failureCheckPoint);

                        mustExecuteLevelInitiatedTasks = false;
                    }
                }
            }

            // Skipped while currentCheckPointTransform is null.
            if (mustExecuteTaskStageOne && levelManager.currentCheckPointTransform != null)
            {
                // Check if all player vessels have reached the checkpoint

                int count = playerVessels.Count;
                // Counts as reached only when every player vessel is within 200 units of
                // currentCheckPointTransform (squared, 40,000). One vessel 250 units away (62,500)
                // blocks it, and an empty list passes. The stage one latch then clears, so the
                // trigger happens once.
                bool allReached = true;

                for (globalCounter = 0; globalCounter < count; globalCounter++)
                {
                    if (Vector3.SqrMagnitude(playerVessels[globalCounter].thisTransform.position - levelManager.currentCheckPointTransform.position) > 200 * 200)
                    {
                        allReached = false;
                    }
                }

                if (allReached == true)
                {
                    mustExecuteTaskStageOne = false;

                    if (currentLevelData.checkPoints[checkPointIndex].isTriggered == false)
                    {
                        currentLevelData.checkPoints[checkPointIndex].TriggerCheckPoint();
                    }
                }
            }
        }
    }

}
