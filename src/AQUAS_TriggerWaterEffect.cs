using UnityEngine;
using UnityStandardAssets.ImageEffects;


#region Documentation
/*! \page TriggerDocs Creating an Underwater Trigger
\tableofcontents
 This page will take you step by step through preparation of a water plane to house an underwater trigger, and preparation of the trigger to function with said water plane.
\section whatistrigger What is a Water Trigger?
 \subsection how How does it work?
 A trigger, more exclusively a water trigger in this use case, is low fidelity low poly volume that tells the controller when the camera is within the water volume as to adjust the look and feel accordingly.
 \subsection why Why do I need it?
 If you've made it this far with your water you know that the water shader only handles the rendering of the water surface and lighting ontop of it while the controller placed in your scene handles everything else of substance.
 Since the Lens Effects controller can be moved around and isn't linked to any water plane, we need a method to tell when the camera is within the bounds of a particular body of water and what we should expect to see there. This is done via a simple collision volume with a trigger attached to it to recieve camera input.

\section howtocreatetrigger Creating the trigger
<b>Things you will need:</b>
- A premade underwater trigger prefab
- A simple capsule collider to serve as the main collision volume
- A thin box collider for blocking ocean spray

 \subsection step_1 Getting a trigger prefab into your scene
 Click and drag the Trigger Holder prefab into your scene.

 \image html Tutorial/Sample_1.PNG

 By default there is a plane with a premade collider inside it, however we can't use this one. We'll need to create a new plane in order to house the collider.

 \subsection step_2 Creating the box collider
<b><span style="color:red"> \b Important:</span></b> The Trigger Holder. The water trigger and the main collider must always remain children of the <B>Trigger Holder</B> game object. <I>Do</I> use a box collider instead of a mesh collider for optimization purposes. If you use a mesh collider, you must ensure "convex" is enabled within the mesh.
 Click Component->Physics->Box Collider while the water trigger is selected.

 \image html Tutorial/Sample_2.PNG

 The collider is placed automatically.
 We want to redefine the box collider shape so it matches the shape of our water body. Use the <B>Edit Box Collider</B> button to begin resizing the box collider.
 After double checking all of the parameters, make sure to press <B>Edit Box Collider</B> again to save the new object volume.

 \image html Tutorial/Sample_3.PNG

<b><span style="color:red"> \b Important:</span></b> The trigger collider should always be <b> Slightly smaller than your water </b> in order to prevent the lens effect from kicking in before the camera is actually underwater.

 \subsection step_3 Creating the sprite layer
Do the same as you did with the box collider, but add in a capsule collider instead.

 \image html Tutorial/Sample_13.PNG
 <b><span style="color:red"> \b Important:</span></b> The collider should be centered at the end of the volume where the camera would enter the trigger. In this case, the collider needs to be centered around the edge of the porthole where entering is most likely. See the above picture. <b> Make sure under "Direction" that the collider is facing the proper axis. </b>

 It should extend past the edge of the water likely into the surrounding terrain so it is continuously calculated when the player is inside or outside of the trigger volume. This is the trigger that should be calculating with the <b>Player </b> layer mask.

 \subsection step_3 Setting Ocean Mask Layers
 Set the trigger's layer to <B>Trigger</B>, the box collider to <B>OceanMask</B> and capsule collider to <B>Trigger</B> as well.

 <b><span style="color:red"> \b Important:</span></b> Verify the above is true, as well as the box being exposed to the player. If the sprite collider isn't correct the spray will not be done correctly.

 Tag the water body as <B>Ocean</B>.
 If you want the water to detect if the ocean has been passed in a specific direction, check <B>Use Directional Swim</B>.
 If you want the water to trigger if a player is swimming in either in either direciton, uncheck <B>Use Directional Swim</B>.

 \image html Tutorial/Ocean_Mask.PNG

 <b><a href = "TutorialVideos/UnderwaterTrigger.mp4" target="_blank">Click here to View Tutorial Video for Underwater trigger</a></b>

*/
#endregion

public class AQUAS_TriggerWaterEffect : MonoBehaviour
{
    /// <summary>
    /// When true, OnTriggerStay decides fog from the dot product of two offsets; when false, any
    /// tagged object staying inside the volume gets fog.
    /// </summary>
    public bool useDirectionalSwim = true;

    /// <summary>
    /// Entering the volume only clears fog and sets the dry timer to wetTime + dryingTime, the
    /// value at which the lens counts as fully dry; fog is switched on later by OnTriggerStay.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        //Check if the system wants to use directions to detect when underwater
        if (useDirectionalSwim)
        {
            // Only objects tagged MainCamera or Boat are handled; every other collider passing
            // through the trigger is ignored.
            if (other.transform.tag == "MainCamera" || other.transform.tag == "Boat")
            {
                // The component is fetched again on each access, so every use repeats the same
                // lookup on the same transform.
                if (other.transform.GetComponent<AQUAS_LensEffects>() != null)
                {
                    other.transform.GetComponent<AQUAS_LensEffects>().ToggleHQFog(false);

                    // Both branches assign the same value, so the enabled state of the component
                    // does not change the result.
                    if (other.transform.GetComponent<AQUAS_LensEffects>().isActiveAndEnabled)
                        other.transform.GetComponent<AQUAS_LensEffects>().t = other.transform.GetComponent<AQUAS_LensEffects>().wetLens.wetTime + other.transform.GetComponent<AQUAS_LensEffects>().wetLens.dryingTime;
                    else
                        other.transform.GetComponent<AQUAS_LensEffects>().t = other.transform.GetComponent<AQUAS_LensEffects>().wetLens.wetTime + other.transform.GetComponent<AQUAS_LensEffects>().wetLens.dryingTime; ;
                }
            }
        }
    }

    /// <summary>
    /// Runs every physics step while the collider overlaps, so fog is re-decided continuously
    /// rather than once at entry.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        //Check if the system wants to use directions to detect when underwater
        if (useDirectionalSwim)
        {
            // Tagged objects without AQUAS_LensEffects are skipped before the component is
            // dereferenced below.
            if ((other.transform.tag == "MainCamera" || other.transform.tag == "Boat") && other.transform.GetComponent<AQUAS_LensEffects>() != null)
            {
                // Calculate the object's direction of movement:
                Vector3 velocity = other.transform.position - other.transform.GetComponent<AQUAS_LensEffects>().gameObjects.oceanHolder.transform.position;
                
                // Relies on the hierarchy: the parent's child at index 1 must carry a
                // SphereCollider, otherwise this lookup fails.
                Vector3 waterDirection = other.transform.position - this.transform.parent.transform.GetChild(1).GetComponent<SphereCollider>().transform.position;

                // A dot product of zero or more means the two offsets point the same way or are
                // perpendicular, which turns fog on; a negative one turns it off. For example,
                // (1,0,0)·(2,0,0) = 2 gives fog, and (1,0,0)·(-2,0,0) = -2 clears it.
                if (Vector3.Dot(waterDirection, velocity) >= 0)
                {
                    if (other.transform.GetComponent<AQUAS_LensEffects>() != null)
                    {
                        other.transform.GetComponent<AQUAS_LensEffects>().ToggleHQFog(true);
                    }
                }
                else
                {
                    if (other.transform.GetComponent<AQUAS_LensEffects>() != null)
                    {
                        other.transform.GetComponent<AQUAS_LensEffects>().ToggleHQFog(false);
                    }
                }
            }
        }
        else
        {
            // Without directional swim, being inside the volume is enough to enable fog.
            if (other.transform.tag == "MainCamera" || other.transform.tag == "Boat")
            {
                    if (other.transform.GetComponent<AQUAS_LensEffects>() != null)
                    {
                        other.transform.GetComponent<AQUAS_LensEffects>().ToggleHQFog(true);
                    }
            }
        }
    }

    /// <summary>
    /// Leaving the volume always clears fog and resets the timer to 0, which starts the wet-lens
    /// countdown in AQUAS_LensEffects.Update from fully wet.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "MainCamera" || other.transform.tag == "Boat")
        {
            if (other.transform.GetComponent<AQUAS_LensEffects>() != null)
            {
                other.transform.GetComponent<AQUAS_LensEffects>().ToggleHQFog(false);
                
                // Both branches assign 0, so the enabled state has no effect here.
                if (other.transform.GetComponent<AQUAS_LensEffects>().isActiveAndEnabled)
                   other.transform.GetComponent<AQUAS_LensEffects>().t = 0;
                else
                    other.transform.GetComponent<AQUAS_LensEffects>().t = 0;
            }
            // Hides the child named m_walse when it exists; objects without that child are
            // skipped.
            if (other.transform.FindChild("m_walse") != null)
            {
                other.transform.FindChild("m_walse").gameObject.SetActive(false);
            }
        }
        
    }
}
