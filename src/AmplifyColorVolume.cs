using UnityEngine;

/// <summary>
/// Amplify Color Volume component
/// </summary>
[AddComponentMenu( "Image Effects/Amplify Color Volume" )]
[RequireComponent( typeof( BoxCollider ) )]
public class AmplifyColorVolume : AmplifyColorVolumeBase
{
	void OnTriggerExit( Collider other )
	{
		AmplifyColorTriggerProxy proxy = other.GetComponent<AmplifyColorTriggerProxy>();
		// Only colliders carrying a trigger proxy count. The mask test shifts 1 by this volume's
		// layer, so layer 8 checks bit 256 of the owner's mask, and the volume is skipped when
		// that bit is clear or volumes are off.
		if ( proxy != null && proxy.OwnerEffect.UseVolumes && ( proxy.OwnerEffect.VolumeCollisionMask & ( 1 << gameObject.layer ) ) != 0 )
		{
			proxy.OwnerEffect.ExitVolume( this );
		}
	}

	void OnTriggerEnter( Collider other )
	{
		AmplifyColorTriggerProxy proxy = other.GetComponent<AmplifyColorTriggerProxy>();
		// Uses the same checks as exit, so enter and exit calls reach the owner effect under the
		// same conditions.
		if ( proxy != null && proxy.OwnerEffect.UseVolumes && ( proxy.OwnerEffect.VolumeCollisionMask & ( 1 << gameObject.layer ) ) != 0 )
		{
			proxy.OwnerEffect.EnterVolume( this );
		}
	}
}
