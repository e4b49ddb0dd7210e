// Stand-in for Amplify Color, a colour-grading image effect (nothing is drawn): it keeps the LUT the camera sets; a volume's enter and exit change nothing.
using UnityEngine;

public class AmplifyColorBase : MonoBehaviour
{
	public Texture LutTexture;
	public bool UseVolumes;
	public LayerMask VolumeCollisionMask = ~0;

	public void EnterVolume(AmplifyColorVolumeBase volume) { }
	public void ExitVolume(AmplifyColorVolumeBase volume) { }
}

[RequireComponent(typeof(Camera))]
public sealed class AmplifyColorEffect : AmplifyColorBase
{
}
