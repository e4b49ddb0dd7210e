// Stand-in for the AQUAS water asset: the reflection and bubble components the game's camera and lens scripts hold; they keep only their enabled state.
using UnityEngine;

[AddComponentMenu("AQUAS/Reflection")]
public class AQUAS_Reflection : MonoBehaviour
{
}

[AddComponentMenu("AQUAS/Bubble Behaviour")]
public class AQUAS_BubbleBehaviour : MonoBehaviour
{
}
