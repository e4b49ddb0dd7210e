using UnityEngine;

/// <summary>
/// Very simple script that when drag & dropped somewhere, changes the dragged object's parent to be the
/// game object containing this script. By default it will reparent the game object to the same place
/// this script is, so it's expected that you actually attach this script to some empty game object.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Drag and Drop Container")]
public class UIDragDropContainer : MonoBehaviour
{
	/// <summary>
	/// Defaults in Start to this object's own transform when left empty, so the container itself
	/// becomes the new parent.
	/// </summary>
	public Transform reparentTarget;

    /// <summary>
    /// Virtual so subclasses can extend setup, though an override must call base to keep the
    /// default target.
    /// </summary>
    protected virtual void Start()
    {
        if (reparentTarget == null) reparentTarget = transform;
    }
}
