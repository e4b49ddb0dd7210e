// Stand-in for Amplify Color: the base of the colour volumes, and the camera's trigger proxy that they look for.
using UnityEngine;

public class AmplifyColorVolumeBase : MonoBehaviour
{
}

public class AmplifyColorTriggerProxy : AmplifyColorTriggerProxyBase
{
}
