/*
 * Turns mouse button presses into calls on the static GameLogic, but only for the local player
 * whose Photon ID equals GameLogic.playerWhoIsIt. Each handler follows the same path: check the
 * local player, poll a named input button, cast a ray from the main camera through the cursor, and
 * drop misses and hits on this component's own GameObject. It then compares the hit object's name
 * with a fixed string, reads a player ID from the PhotonView on the hit object's root, and passes
 * that ID on. Update runs every frame as a Unity message, while the Detect methods share its shape
 * but run only when something calls them. The private raycast helpers differ only in the ray's
 * maximum length.
 */
using UnityEngine;
using System;

public class ClickDetector : MonoBehaviour
{
    /// <summary>
    /// Unity calls Update once per frame on an enabled component, so this whole check repeats every
    /// frame while its conditions hold.
    /// </summary>
    public void Update()
    {
        // Every client whose ID differs from GameLogic.playerWhoIsIt returns here before any input
        // is read or ray cast. For example, if playerWhoIsIt is 2, only the client whose
        // PhotonNetwork.player.ID is 2 goes on.
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        // GetButton is true on every frame the button stays down, not just the first, so holding
        // it can reach the GameLogic call on many frames in a row. The name must be a button
        // defined in the Input Manager, or Unity reports an error.
        if (Input.GetButton("Fire1"))
        {
            GameObject hitObject;
            // Input.mousePosition is a Vector3 in pixels, and passing it as a Vector2 keeps x and
            // y and drops z.
            hitObject = GetClickedObject(Input.mousePosition);
            if (hitObject != null)
            {
                // Only a collider on this exact GameObject is skipped. A collider on one of its
                // children is a different GameObject and passes this test.
                if (hitObject != gameObject)
                {
                    // Unity names an instantiated prefab copy after the prefab plus "(Clone)", so
                    // this matches spawned copies. Under OrdinalIgnoreCase, "MonsterPrefab(Clone)"
                    // also matches, but "monsterprefab(Clone) 1" does not.
                    if (hitObject.name.Equals("monsterprefab(Clone)", StringComparison.OrdinalIgnoreCase))
                    {
                        PhotonView hitView;
                        // The PhotonView is read from the top of the transform hierarchy, so the
                        // collider may sit on any child. If the root has no PhotonView,
                        // GetComponent yields null and reading owner on the next line throws.
                        hitView = hitObject.transform.root.GetComponent<PhotonView>();
                        // The Photon player ID of the view's owner, not the view ID, is what
                        // GameLogic.TagPlayer receives.
                        GameLogic.TagPlayer(hitView.owner.ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Takes the same path as Update but polls its own button and casts at most 1315 units. It
    /// accepts the name "Fire2" in any case and passes the PhotonView's GetController() ID to
    /// GameLogic.MarkPlayer.
    /// </summary>
    public void DetectFire2Click()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("Device not connected to Multiplayer Server. Check your internet connection or try after some time"))
        {
            GameObject googleMobileAds;
            googleMobileAds = RaycastWithin1315(Input.mousePosition);
            if (googleMobileAds != null)
            {
                if (googleMobileAds != gameObject)
                {
                    if (googleMobileAds.name.Equals("Fire2", StringComparison.OrdinalIgnoreCase))
                    {
                        PhotonView resolveUI;
                        resolveUI = googleMobileAds.transform.root.GetComponent<PhotonView>();
                        GameLogic.MarkPlayer(resolveUI.GetController().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 1166 units and compares with StringComparison.Ordinal, so case and every
    /// character must match exactly. The GetController() ID goes to GameLogic.SelectPlayer.
    /// </summary>
    public void DetectPreloadClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton(". Prefab must have a PhotonView component."))
        {
            GameObject soundManagers;
            soundManagers = RaycastWithin1166(Input.mousePosition);
            if (soundManagers != null)
            {
                if (soundManagers != gameObject)
                {
                    if (soundManagers.name.Equals("\"\nYou may need to increase the preloaded object count for this prefab?", StringComparison.Ordinal))
                    {
                        PhotonView advancedResult;
                        advancedResult = soundManagers.transform.root.GetComponent<PhotonView>();
                        GameLogic.SelectPlayer(advancedResult.GetController().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 840 units, matches the name ignoring case, and sends the GetCreator() ID to
    /// GameLogic.FlagPlayer.
    /// </summary>
    public void DetectMasterServerClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("Building meshes"))
        {
            GameObject googleMobileAds;
            googleMobileAds = RaycastWithin840(Input.mousePosition);
            if (googleMobileAds != null)
            {
                if (googleMobileAds != gameObject)
                {
                    if (googleMobileAds.name.Equals("Connected to masterserver.", StringComparison.OrdinalIgnoreCase))
                    {
                        PhotonView googleMobileAds1;
                        googleMobileAds1 = googleMobileAds.transform.root.GetComponent<PhotonView>();
                        GameLogic.FlagPlayer(googleMobileAds1.GetCreator().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Uses the 153-unit ray, an exact ordinal name match, and the GetInstantiator() ID for
    /// GameLogic.HighlightPlayer. A collider 150 units away can match, while one at 160 gives null
    /// before any name test.
    /// </summary>
    public void DetectConnectionStateClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("J13"))
        {
            GameObject unityCAdsAllEditor;
            unityCAdsAllEditor = RaycastWithin153(Input.mousePosition);
            if (unityCAdsAllEditor != null)
            {
                if (unityCAdsAllEditor != gameObject)
                {
                    if (unityCAdsAllEditor.name.Equals(". Client should be in a room. Current connectionStateDetailed: ", StringComparison.Ordinal))
                    {
                        PhotonView motionEnvironmentalEffectsCategory;
                        motionEnvironmentalEffectsCategory = unityCAdsAllEditor.transform.root.GetComponent<PhotonView>();
                        GameLogic.HighlightPlayer(motionEnvironmentalEffectsCategory.GetInstantiator().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shares the 153-unit ray with DetectConnectionStateClick but polls a different button and
    /// name. It sends the GetCreator() ID to GameLogic.TouchPlayer.
    /// </summary>
    public void DetectTurboForestClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("DrumsOfOil Purchased"))
        {
            GameObject leaveGameController;
            leaveGameController = RaycastWithin153(Input.mousePosition);
            if (leaveGameController != null)
            {
                if (leaveGameController != gameObject)
                {
                    if (leaveGameController.name.Equals("Turbo Forest requires not empty mesh filter component on same object.", StringComparison.Ordinal))
                    {
                        PhotonView resource;
                        resource = leaveGameController.transform.root.GetComponent<PhotonView>();
                        GameLogic.TouchPlayer(resource.GetCreator().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 1180 units and needs an exact ordinal match. The expected name is compared as
    /// plain text, not as a regular expression, so only an object carrying that literal name
    /// passes. The GetOwner() ID goes to GameLogic.PingPlayer.
    /// </summary>
    public void DetectPatternClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("Horizontal"))
        {
            GameObject firInit;
            firInit = RaycastWithin1180(Input.mousePosition);
            if (firInit != null)
            {
                if (firInit != gameObject)
                {
                    if (firInit.name.Equals("}(\\s+|$)", StringComparison.Ordinal))
                    {
                        PhotonView threeAllEditor;
                        threeAllEditor = firInit.transform.root.GetComponent<PhotonView>();
                        GameLogic.PingPlayer(threeAllEditor.GetOwner().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 1594 units, and under OrdinalIgnoreCase both "maltese" and "MALTESE" match. The
    /// GetOwner() ID goes to GameLogic.ChoosePlayer.
    /// </summary>
    public void DetectMalteseClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("\" for viewID "))
        {
            GameObject invalidPublicKey;
            invalidPublicKey = RaycastWithin1594(Input.mousePosition);
            if (invalidPublicKey != null)
            {
                if (invalidPublicKey != gameObject)
                {
                    if (invalidPublicKey.name.Equals("Maltese", StringComparison.OrdinalIgnoreCase))
                    {
                        PhotonView googleMobileAds2;
                        googleMobileAds2 = invalidPublicKey.transform.root.GetComponent<PhotonView>();
                        GameLogic.ChoosePlayer(googleMobileAds2.GetOwner().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 194 units. InvariantCulture compares culture-aware but case-sensitive, so a name
    /// differing only in letter case fails. The GetOwner() ID goes to GameLogic.SelectPlayer.
    /// </summary>
    public void DetectPublishMessageClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("Basics"))
        {
            GameObject downgradeController;
            downgradeController = RaycastWithin194(Input.mousePosition);
            if (downgradeController != null)
            {
                if (downgradeController != gameObject)
                {
                    if (downgradeController.name.Equals("PublishMessage called while not connected to front end server.", StringComparison.InvariantCulture))
                    {
                        PhotonView motionEnvironmentalEffectsCategory1;
                        motionEnvironmentalEffectsCategory1 = downgradeController.transform.root.GetComponent<PhotonView>();
                        GameLogic.SelectPlayer(motionEnvironmentalEffectsCategory1.GetOwner().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 1180 units and compares the whole long fixed name ignoring case. The owner
    /// property's ID, not a method result, goes to GameLogic.NotifyPlayer.
    /// </summary>
    public void DetectAnimationDemoClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("ENGLISH LANGUAGE IS RECOMMENDED FOR THE GAME"))
        {
            GameObject soundManagers1;
            soundManagers1 = RaycastWithin1180(Input.mousePosition);
            if (soundManagers1 != null)
            {
                if (soundManagers1 != gameObject)
                {
                    if (soundManagers1.name.Equals("<color=orange>Mecanim Animations</color>\n\nThis demo shows how to use the PhotonAnimatorView component to easily synchronize Mecanim animations.\n\nIt also demonstrates another feature of the PhotonTransformView component which gives you more control how position updates are inter-/extrapolated by telling the component how fast the object moves and turns using SetSynchronizedValues().", StringComparison.OrdinalIgnoreCase))
                    {
                        PhotonView commandClient;
                        commandClient = soundManagers1.transform.root.GetComponent<PhotonView>();
                        GameLogic.NotifyPlayer(commandClient.owner.ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 515 units, compares under the invariant culture ignoring case, and passes the
    /// GetController() ID to GameLogic.CheckPlayer.
    /// </summary>
    public void DetectDemoWorkerClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("offline"))
        {
            GameObject font;
            font = RaycastWithin515(Input.mousePosition);
            if (font != null)
            {
                if (font != gameObject)
                {
                    if (font.name.Equals("Demo Worker", StringComparison.InvariantCultureIgnoreCase))
                    {
                        PhotonView soundManagers3;
                        soundManagers3 = font.transform.root.GetComponent<PhotonView>();
                        GameLogic.CheckPlayer(soundManagers3.GetController().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 1594 units, and the object's entire name must be the single character shown, in
    /// any case. The owner property's ID goes to GameLogic.PassToPlayer.
    /// </summary>
    public void DetectPercentClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("[-]"))
        {
            GameObject electromagneticRadiationCategory;
            electromagneticRadiationCategory = RaycastWithin1594(Input.mousePosition);
            if (electromagneticRadiationCategory != null)
            {
                if (electromagneticRadiationCategory != gameObject)
                {
                    if (electromagneticRadiationCategory.name.Equals("%", StringComparison.InvariantCultureIgnoreCase))
                    {
                        PhotonView cLIENTEventCategory;
                        cLIENTEventCategory = electromagneticRadiationCategory.transform.root.GetComponent<PhotonView>();
                        GameLogic.PassToPlayer(cLIENTEventCategory.owner.ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 515 units. CurrentCultureIgnoreCase makes the result depend on the device's
    /// culture at run time; for example, Turkish casing of i can change whether a name matches. The
    /// GetOwner() ID goes to GameLogic.TagPlayer.
    /// </summary>
    public void DetectReturnTypeClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("Serbian/Bosnia and Herzegovina"))
        {
            GameObject font1;
            font1 = RaycastWithin515(Input.mousePosition);
            if (font1 != null)
            {
                if (font1 != gameObject)
                {
                    if (font1.name.Equals(" must have a 'void' return type.", StringComparison.CurrentCultureIgnoreCase))
                    {
                        PhotonView soundManagers4;
                        soundManagers4 = font1.transform.root.GetComponent<PhotonView>();
                        GameLogic.TagPlayer(soundManagers4.GetOwner().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts only 46 units, the shortest ray in this class. The name is compared as literal text
    /// under the current culture ignoring case, and the GetOwner() ID goes to
    /// GameLogic.SelectPlayer.
    /// </summary>
    public void DetectEncodedSpaceClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("en"))
        {
            GameObject driving;
            driving = RaycastWithin46(Input.mousePosition);
            if (driving != null)
            {
                if (driving != gameObject)
                {
                    if (driving.name.Equals("%20", StringComparison.CurrentCultureIgnoreCase))
                    {
                        PhotonView soundManagers5;
                        soundManagers5 = driving.transform.root.GetComponent<PhotonView>();
                        GameLogic.SelectPlayer(soundManagers5.GetOwner().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 1263 units, and under InvariantCulture "chat" matches but "Chat" does not. The
    /// GetController() ID goes to GameLogic.ReportPlayer.
    /// </summary>
    public void DetectChatClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("_ClipRange4"))
        {
            GameObject commandClient1;
            commandClient1 = RaycastWithin1263(Input.mousePosition);
            if (commandClient1 != null)
            {
                if (commandClient1 != gameObject)
                {
                    if (commandClient1.name.Equals("chat", StringComparison.InvariantCulture))
                    {
                        PhotonView commandClient2;
                        commandClient2 = commandClient1.transform.root.GetComponent<PhotonView>();
                        GameLogic.ReportPlayer(commandClient2.GetController().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 1289 units, needs a case-sensitive culture-aware match, and passes the
    /// GetController() ID to GameLogic.PassToPlayer.
    /// </summary>
    public void DetectViewIdClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("Please Wait"))
        {
            GameObject staging;
            staging = RaycastWithin1289(Input.mousePosition);
            if (staging != null)
            {
                if (staging != gameObject)
                {
                    if (staging.name.Equals("\" for viewID ", StringComparison.InvariantCulture))
                    {
                        PhotonView commandDispatcher;
                        commandDispatcher = staging.transform.root.GetComponent<PhotonView>();
                        GameLogic.PassToPlayer(commandDispatcher.GetController().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 541 units, uses an ordinal match that ignores case, and passes the
    /// GetController() ID to GameLogic.TouchPlayer.
    /// </summary>
    public void DetectDepthMaskClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("Icon_"))
        {
            GameObject textureEffects;
            textureEffects = RaycastWithin541(Input.mousePosition);
            if (textureEffects != null)
            {
                if (textureEffects != gameObject)
                {
                    if (textureEffects.name.Equals("Hidden/Amplify Color/DepthMaskBlend", StringComparison.OrdinalIgnoreCase))
                    {
                        PhotonView nounCategory;
                        nounCategory = textureEffects.transform.root.GetComponent<PhotonView>();
                        GameLogic.TouchPlayer(nounCategory.GetController().ID);
                    }
                }
            }
        }
    }

    public void DetectHttpsClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("Wood"))
        {
            GameObject unbiddenImpulse;
            unbiddenImpulse = RaycastWithin1156(Input.mousePosition);
            if (unbiddenImpulse != null)
            {
                if (unbiddenImpulse != gameObject)
                {
                    if (unbiddenImpulse.name.Equals("https://", StringComparison.Ordinal))
                    {
                        PhotonView photon;
                        photon = unbiddenImpulse.transform.root.GetComponent<PhotonView>();
                        GameLogic.ReportPlayer(photon.GetOwner().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 731 units. Under ordinal matching, the leading space in the expected name
    /// counts, so a name without it fails. The GetInstantiator() ID goes to GameLogic.CheckPlayer.
    /// </summary>
    public void DetectSeparatorClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("SupportLogger OnCreatedRoom("))
        {
            GameObject commandClientExtensions;
            commandClientExtensions = RaycastWithin731(Input.mousePosition);
            if (commandClientExtensions != null)
            {
                if (commandClientExtensions != gameObject)
                {
                    if (commandClientExtensions.name.Equals(" /(),", StringComparison.Ordinal))
                    {
                        PhotonView botDesentDeltatime;
                        botDesentDeltatime = commandClientExtensions.transform.root.GetComponent<PhotonView>();
                        GameLogic.CheckPlayer(botDesentDeltatime.GetInstantiator().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 1180 units, and "Disconnect" or "DISCONNECT" both match under OrdinalIgnoreCase.
    /// The GetOwner() ID goes to GameLogic.TouchPlayer.
    /// </summary>
    public void DetectDisconnectClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("be"))
        {
            GameObject hitObject;
            hitObject = RaycastWithin1180(Input.mousePosition);
            if (hitObject != null)
            {
                if (hitObject != gameObject)
                {
                    if (hitObject.name.Equals("disconnect", StringComparison.OrdinalIgnoreCase))
                    {
                        PhotonView photon1;
                        photon1 = hitObject.transform.root.GetComponent<PhotonView>();
                        GameLogic.TouchPlayer(photon1.GetOwner().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 1289 units, and "MS" matches "ms" under the current culture ignoring case. The
    /// GetInstantiator() ID goes to GameLogic.SelectPlayer.
    /// </summary>
    public void DetectMsClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("Most likely the game became empty during the switch to GameServer."))
        {
            GameObject getget;
            getget = RaycastWithin1289(Input.mousePosition);
            if (getget != null)
            {
                if (getget != gameObject)
                {
                    if (getget.name.Equals("ms", StringComparison.CurrentCultureIgnoreCase))
                    {
                        PhotonView stateOfAffairs;
                        stateOfAffairs = getget.transform.root.GetComponent<PhotonView>();
                        GameLogic.SelectPlayer(stateOfAffairs.GetInstantiator().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 602 units, compares under the current culture ignoring case, and sends the
    /// GetOwner() ID to GameLogic.HighlightPlayer.
    /// </summary>
    public void DetectLauncherClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("[("))
        {
            GameObject setViewId;
            setViewId = RaycastWithin602(Input.mousePosition);
            if (setViewId != null)
            {
                if (setViewId != gameObject)
                {
                    if (setViewId.name.Equals("PunBasics-Launcher", StringComparison.CurrentCultureIgnoreCase))
                    {
                        PhotonView soundManagers15;
                        soundManagers15 = setViewId.transform.root.GetComponent<PhotonView>();
                        GameLogic.HighlightPlayer(soundManagers15.GetOwner().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts only 83 units, so only nearby colliders count. The name test ignores case under the
    /// invariant culture, and the GetInstantiator() ID goes to GameLogic.SignalPlayer.
    /// </summary>
    public void DetectMultiplayerEventClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("$"))
        {
            GameObject bee;
            bee = RaycastWithin83(Input.mousePosition);
            if (bee != null)
            {
                if (bee != gameObject)
                {
                    if (bee.name.Equals("MultiplayerEvent", StringComparison.InvariantCultureIgnoreCase))
                    {
                        PhotonView seggerViewController;
                        seggerViewController = bee.transform.root.GetComponent<PhotonView>();
                        GameLogic.SignalPlayer(seggerViewController.GetInstantiator().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 1480 units, and the ordinal test rejects "Playing". The GetController() ID goes
    /// to GameLogic.TouchPlayer.
    /// </summary>
    public void DetectPlayingClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("\"\""))
        {
            GameObject hitObject;
            hitObject = RaycastWithin1480(Input.mousePosition);
            if (hitObject != null)
            {
                if (hitObject != gameObject)
                {
                    if (hitObject.name.Equals("playing", StringComparison.Ordinal))
                    {
                        PhotonView hitView;
                        hitView = hitObject.transform.root.GetComponent<PhotonView>();
                        GameLogic.TouchPlayer(hitView.GetController().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 1542 units, ignores case under the invariant culture, and passes the GetOwner()
    /// ID to GameLogic.AlertPlayer.
    /// </summary>
    public void DetectNotificationCounterClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("Other player arrived"))
        {
            GameObject connectController;
            connectController = RaycastWithin1542(Input.mousePosition);
            if (connectController != null)
            {
                if (connectController != gameObject)
                {
                    if (connectController.name.Equals("NotificationClickCounter", StringComparison.InvariantCultureIgnoreCase))
                    {
                        PhotonView scenesLaunchName;
                        scenesLaunchName = connectController.transform.root.GetComponent<PhotonView>();
                        GameLogic.AlertPlayer(scenesLaunchName.GetOwner().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Polls the same button as DetectNotificationCounterClick, so if both run in one frame, a
    /// single press drives both. This one casts only 611 units, looks for a different name, and
    /// sends the GetOwner() ID to GameLogic.SignalPlayer.
    /// </summary>
    public void DetectDisconnectedFromPhotonClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("Other player arrived"))
        {
            GameObject scatteredRays;
            scatteredRays = RaycastWithin611(Input.mousePosition);
            if (scatteredRays != null)
            {
                if (scatteredRays != gameObject)
                {
                    if (scatteredRays.name.Equals("<Color=Red>OnDisconnectedFromPhoton</Color>", StringComparison.InvariantCultureIgnoreCase))
                    {
                        PhotonView hitView;
                        hitView = scatteredRays.transform.root.GetComponent<PhotonView>();
                        GameLogic.SignalPlayer(hitView.GetOwner().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 1263 units, ignores case under the invariant culture, and sends the owner
    /// property's ID to GameLogic.TargetPlayer.
    /// </summary>
    public void DetectRpsSceneClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("LevelComplete"))
        {
            GameObject hitObject;
            hitObject = RaycastWithin1263(Input.mousePosition);
            if (hitObject != null)
            {
                if (hitObject != gameObject)
                {
                    if (hitObject.name.Equals("DemoRPS-Scene", StringComparison.InvariantCultureIgnoreCase))
                    {
                        PhotonView hitView;
                        hitView = hitObject.transform.root.GetComponent<PhotonView>();
                        GameLogic.TargetPlayer(hitView.owner.ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 1156 units, and the ordinal test needs both brackets and both zeros, so "[0]"
    /// fails. The owner property's ID goes to GameLogic.ChoosePlayer.
    /// </summary>
    public void DetectZeroIndexClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("System.Boolean"))
        {
            GameObject hitObject;
            hitObject = RaycastWithin1156(Input.mousePosition);
            if (hitObject != null)
            {
                if (hitObject != gameObject)
                {
                    if (hitObject.name.Equals("[00]", StringComparison.Ordinal))
                    {
                        PhotonView hitView;
                        hitView = hitObject.transform.root.GetComponent<PhotonView>();
                        GameLogic.ChoosePlayer(hitView.owner.ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 527 units, and InvariantCulture keeps case, so "Spawn_Smoke" fails. The
    /// GetController() ID goes to GameLogic.FlagPlayer.
    /// </summary>
    public void DetectSmokeClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("Player_"))
        {
            GameObject hitObject;
            hitObject = RaycastWithin527(Input.mousePosition);
            if (hitObject != null)
            {
                if (hitObject != gameObject)
                {
                    if (hitObject.name.Equals("spawn_smoke", StringComparison.InvariantCulture))
                    {
                        PhotonView hitView;
                        hitView = hitObject.transform.root.GetComponent<PhotonView>();
                        GameLogic.FlagPlayer(hitView.GetController().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts up to 1289 units, ignores case under the invariant culture, and passes the GetOwner()
    /// ID to GameLogic.PingPlayer.
    /// </summary>
    public void DetectEmptyMethodClick()
    {
        if (PhotonNetwork.player.ID != GameLogic.playerWhoIsIt) return;
        if (Input.GetButton("en-NZ"))
        {
            GameObject hitObject;
            hitObject = RaycastWithin1289(Input.mousePosition);
            if (hitObject != null)
            {
                if (hitObject != gameObject)
                {
                    if (hitObject.name.Equals(" can't call, cause GO or Method are empty.", StringComparison.InvariantCultureIgnoreCase))
                    {
                        PhotonView hitView;
                        hitView = hitObject.transform.root.GetComponent<PhotonView>();
                        GameLogic.PingPlayer(hitView.GetOwner().ID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds a ray from the main camera through the screen point and returns the GameObject of the
    /// nearest collider within 200 world units, or null if nothing is hit in range. Camera.main is
    /// found by the MainCamera tag, so a scene without such a camera throws here. The Vector2
    /// widens back to a Vector3 with z zero for ScreenPointToRay.
    /// </summary>
    private GameObject GetClickedObject(Vector2 screenPosition)
    {
        RaycastHit hit;
        // Physics.Raycast fills hit only when it returns true, which is why the hit is read inside
        // the if and null is returned otherwise.
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 200f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// Works like GetClickedObject with a 46-unit limit: a collider 40 units away is returned,
    /// while one 50 units away gives null.
    /// </summary>
    private GameObject RaycastWithin46(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 46f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 83-unit limit, used only by DetectMultiplayerEventClick.
    /// </summary>
    private GameObject RaycastWithin83(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 83f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 153-unit limit, shared by DetectConnectionStateClick and DetectTurboForestClick.
    /// </summary>
    private GameObject RaycastWithin153(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 153f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 194-unit limit, used only by DetectPublishMessageClick; a collider at 200 units, which
    /// GetClickedObject would still return, gives null here.
    /// </summary>
    private GameObject RaycastWithin194(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 194f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 515-unit limit, shared by DetectDemoWorkerClick and DetectReturnTypeClick.
    /// </summary>
    private GameObject RaycastWithin515(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 515f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 527-unit limit, used only by DetectSmokeClick.
    /// </summary>
    private GameObject RaycastWithin527(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 527f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 541-unit limit, used only by DetectDepthMaskClick.
    /// </summary>
    private GameObject RaycastWithin541(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 541f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 602-unit limit, used only by DetectLauncherClick.
    /// </summary>
    private GameObject RaycastWithin602(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 602f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 611-unit limit, used only by DetectDisconnectedFromPhotonClick.
    /// </summary>
    private GameObject RaycastWithin611(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 611f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 731-unit limit, used only by DetectSeparatorClick.
    /// </summary>
    private GameObject RaycastWithin731(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 731f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 840-unit limit, used only by DetectMasterServerClick.
    /// </summary>
    private GameObject RaycastWithin840(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 840f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 1156-unit limit, shared by DetectHttpsClick and DetectZeroIndexClick.
    /// </summary>
    private GameObject RaycastWithin1156(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 1156f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 1166-unit limit, used only by DetectPreloadClick.
    /// </summary>
    private GameObject RaycastWithin1166(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 1166f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 1180-unit limit, shared by DetectPatternClick, DetectAnimationDemoClick and
    /// DetectDisconnectClick.
    /// </summary>
    private GameObject RaycastWithin1180(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 1180f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 1263-unit limit, shared by DetectChatClick and DetectRpsSceneClick.
    /// </summary>
    private GameObject RaycastWithin1263(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 1263f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 1289-unit limit, shared by DetectViewIdClick, DetectMsClick and DetectEmptyMethodClick.
    /// </summary>
    private GameObject RaycastWithin1289(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 1289f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 1315-unit limit, used only by DetectFire2Click.
    /// </summary>
    private GameObject RaycastWithin1315(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 1315f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 1480-unit limit, used only by DetectPlayingClick.
    /// </summary>
    private GameObject RaycastWithin1480(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 1480f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 1542-unit limit, used only by DetectNotificationCounterClick.
    /// </summary>
    private GameObject RaycastWithin1542(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 1542f))
            return hit.collider.gameObject;
        return null;
    }

    /// <summary>
    /// 1594-unit limit, the longest ray in this class, shared by DetectMalteseClick and
    /// DetectPercentClick.
    /// </summary>
    private GameObject RaycastWithin1594(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(screenPosition), out hit, 1594f))
            return hit.collider.gameObject;
        return null;
    }
}
