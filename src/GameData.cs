/*
 * Process-wide game state and tuning values live here as static fields of a partial class, so
 * every script reads the same player data, settings, layer masks, colors and limits without
 * holding an instance. Most values are static readonly and fixed when the type initializes. A few
 * can be reassigned by any caller, and the change is seen everywhere: tickInterval,
 * cavitationNoise, showDebugGizmos, animatedMinimap and the data and settings references. Two
 * helpers wrap angles into a fixed range, and one projects a position onto the water plane.
 */
using UnityEngine;

public static partial class GameData {

    /// <summary>
    /// Static, so one player record is shared by all readers; it stays null until something assigns
    /// it.
    /// </summary>
    public static PlayerData playerData;
    public static PlayerDataMultiplayer playerDataMultiplayer;

    /// <summary>
    /// Unity vector and quaternion types are structs and cannot be const, so they are kept as
    /// static readonly copies of the built-in values.
    /// </summary>
    public static readonly UnityEngine.Vector3 vectorZero = UnityEngine.Vector3.zero;
    public static readonly UnityEngine.Vector3 vectorOne = UnityEngine.Vector3.one;
    public static readonly UnityEngine.Vector3 vectorForward = UnityEngine.Vector3.forward;
    public static readonly UnityEngine.Vector3 vectorUp = UnityEngine.Vector3.up;
    public static readonly UnityEngine.Vector3 vectorRight = UnityEngine.Vector3.right;
    public static readonly UnityEngine.Quaternion quaternionIdentity = UnityEngine.Quaternion.identity;

    /// <summary>
    /// Writable at runtime, unlike defaultTickInterval below, which keeps the starting 0.1 second
    /// value.
    /// </summary>
    public static float tickInterval = 0.1f;
    public static readonly float defaultTickInterval = 0.1f; //sec

    /// <summary>
    /// One knot is 0.514444 m/s, so 10 knots multiplied by this gives about 5.14 m/s.
    /// </summary>
    public static readonly float knotsToMetersPerSecond = 0.514444f; //Knots to M/S 
    public static readonly float kgPerTon = 1016.05f; //kg to tons
    public static readonly float feetToMeters = 0.3048f; //ft to meters

    /// <summary>
    /// A LayerMask built from a shifted int sets one bit per layer: 1 &lt;&lt; 8 is 256, selecting
    /// only layer 8.
    /// </summary>
    public static readonly LayerMask deckGunLayerMask = 1 << 8; //deck gun 
    public static readonly LayerMask depthChargeLayerMask = 1 << 9; //depth charges
    /// <summary>
    /// Bits 8 and 9 together give 256 | 512 = 768, so a query with this mask hits either weapon
    /// layer.
    /// </summary>
    public static readonly LayerMask weaponLayerMask = (1 << 8) | (1 << 9);
    public static readonly LayerMask mapIconOcclusionLayerMask = (1 << 8) | (1 << 15);
    //map icon colors
    public static readonly Color enemyColor = new Color(0.9098039f, 0, 0);
    public static readonly Color neutralColor = new Color(0.9f, 0.9f, 0.1f);
    public static readonly Color friendlyColor = new Color(0, 0.9137255f, 0);
    //Debug gizmos
    public static bool showDebugGizmos = false;

    //submarine
    public static readonly float maxSubmarineSpeed = 40f; //max speed
    public static readonly float maxDivingSpeed = 20f; //max speed when diving
    public static readonly float maxOperationalDepth = 617.5f; //max operational depth
    public static readonly float quickDiveDepth = 4f; //quick dive depth
    public static readonly float maxDiveAngle = 60f; //max dive angle
    public static readonly float straightAngle = 0f; //straight angle
    /// <summary>
    /// Not readonly, so any code can change this shared value at runtime.
    /// </summary>
    public static float cavitationNoise = 0f; //cavitation noise
    public static readonly float periscopeDepth = 7f; //periscope depth

    //vessel position and speed
    public static readonly float vesselPositionFactorA = 5f;
    public static readonly float vesselPositionFactorB = 125f;
    public static readonly float vesselPositionFactorC = 80f;
    public static readonly float vesselPositionFactorD = 5f;
    public static readonly float vesselPositionFactorE = 1.25f;
    public static readonly float vesselPositionFactorF = 35f;

    //buoys
    public static readonly float buoyFactorA = 0.25f;
    public static readonly float buoyFactorB = 0.25f;
    public static readonly float buoyFactorC = 0.25f;
    public static readonly float buoyFactorD = 0.25f;

    //AI Boat navigator
    public static readonly float navigatorCoefficient1 = -1f;
    public static readonly float navigatorCoefficient2 = 0.4615f;
    public static readonly float navigatorCoefficient3 = -0.4f;
    public static readonly float navigatorCoefficient4 = 0.7692f;
    public static readonly float navigatorCoefficient5 = -0.7894f;
    public static readonly float navigatorCoefficient6 = 0.2631f;
    public static readonly float navigatorCoefficient7 = -0.3158f;
    public static readonly float navigatorCoefficient8 = 0.4736f;

    //invitation cooldown
    public static readonly int invitationCooldown = 5 * 60; //5 minutes
    public static readonly int invitationValueA = 100;
    public static readonly int invitationValueB = 50;

    //Spotting timers
    public static readonly int spottingTimerShort = 30;
    public static readonly int spottingTimerMedium = 60;
    public static readonly int spottingTimerLong = 90;

    //bomb timers
    public static readonly int bombTimerShort = 10;
    public static readonly int bombTimerMedium = 20;
    public static readonly int bombTimerLong = 30;
    public static readonly int bombTimerVeryLong = 90;

    //weapon TAGs for sonar recognition
    public static readonly string deckGunTag = "KI_DeckGun";
    public static readonly string depthChargeTag = "KI_DepthCharge";
    public static readonly string torpedoTag = "KI_Torpedo";

    //speed clamps for objects on map
    public static readonly float mapObjectMinSpeed = 0.02f;
    public static readonly float mapObjectMaxSpeed = 1f;
    //animated minimap
    public static readonly float minimapAnimationMin = 0.008f;
    public static readonly float minimapAnimationMax = 0.04f;
    public static bool animatedMinimap = false;

    //position on the water plane
    public static Vector3 FlattenPosition(UnityEngine.Vector3 position)
    {
        // Keeps x and z and zeroes y, so (3, 12, 5) becomes (3, 0, 5).
        return new Vector3(position.x, 0, position.z);
    }

    //200 degree -> -160 degree
    public static float NormalizeAngle180(float angle)
    {
        // The result lies in [-180, 180], and both ends are kept as given, so 180 stays 180 and
        // -180 stays -180.
        float result = angle; 

        // Magnitudes past one full turn are reduced with % while Mathf.Sign keeps the direction,
        // so -370 becomes -10 and 750 becomes 30; exactly 360 is not reduced here and is folded to
        // 0 by the branch below.
        if(Mathf.Abs(result) > 360f)
        {
            result = Mathf.Sign(result) * (Mathf.Abs(result) % 360f);
        }

        // Values still outside the range are shifted by one full turn and passed through again;
        // 200 becomes -160 on the first step and comes back unchanged from the recursive call.
        if (result > 180f)
        {
            result -= 360f;
            result = NormalizeAngle180(result);
        }
        else if (result < -180f)
        {
            result += 360f;
            result = NormalizeAngle180(result);
        }

        return result;
    }

    public static float NormalizeAngle360(float angle)
    {
        // The result lies in [0, 360], with 360 itself kept as 360.
        float result = angle;

        // Same sign-preserving reduction as in NormalizeAngle180, so -370 becomes -10 here.
        if (Mathf.Abs(result) > 360f)
        {
            result = Mathf.Sign(result) * (Mathf.Abs(result) % 360f);
        }

        if (result > 360f)
        {
            result -= 360f;
            result = NormalizeAngle360(result);
        }
        else if (result < 0f)
        {
            // Negative angles gain a full turn, so -10 from the step above ends as 350 and -360
            // ends as 0.
            result += 360f;
            result = NormalizeAngle360(result);
        }

        return result;
    }

    /// <summary>
    /// Hold instances of the serializable settings classes; both are null until assigned and shared
    /// by every reader.
    /// </summary>
    public static GameplaySettings gameplaySettings;
    public static GraphicsSettings graphicsSettings;
}
