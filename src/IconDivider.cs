/*
 * Holds references to an icon divider object and its transform.
 */
using UnityEngine;
using UnityEngine.UI;

public class IconDivider : MonoBehaviour
{

    public GameObject iconDivider;
    public Transform iconDividerTransform;

}
