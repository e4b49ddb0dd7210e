/*
 * Passes 2D trigger enters and exits to the owner effect of the colliding object's proxy, but only
 * when that effect uses volumes and its collision mask includes this volume's layer.
 */
using UnityEngine;

[AddComponentMenu( "Image Effects/Amplify Color Volume 2D" )]
[RequireComponent( typeof( BoxCollider2D ) )]
public class AmplifyColorVolume2D : AmplifyColorVolumeBase
{
	void OnTriggerEnter2D( Collider2D other )
	{
		var proxy = other.GetComponent<AmplifyColorTriggerProxy2D>();

		var layer = gameObject.layer;

		if ( proxy == null || !proxy.OwnerEffect.UseVolumes )
			return;

		// Checks this volume's layer bit in the mask; for example, layer 3 gives 1 << 3 = 8, so
		// any mask with bit value 8 set matches.
		if ( ( proxy.OwnerEffect.VolumeCollisionMask & ( 1 << layer ) ) != 0 )
		{
			proxy.OwnerEffect.EnterVolume( this );
		}
	}

	void OnTriggerExit2D( Collider2D other )
	{
		var proxy = other.GetComponent<AmplifyColorTriggerProxy2D>();

		var layer = gameObject.layer;

		if ( proxy == null || !proxy.OwnerEffect.UseVolumes )
			return;

		if ( ( proxy.OwnerEffect.VolumeCollisionMask & ( 1 << layer ) ) != 0 )
		{
			proxy.OwnerEffect.ExitVolume( this );
		}
	}
}
