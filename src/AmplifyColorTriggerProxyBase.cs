/*
 * Shared fields: the Reference transform to follow and an owning AmplifyColorBase effect.
 */
using UnityEngine;

[ AddComponentMenu( "" ) ]
public class AmplifyColorTriggerProxyBase : MonoBehaviour
{
	public Transform Reference;
	public AmplifyColorBase OwnerEffect;
}
