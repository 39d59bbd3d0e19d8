/*
 * Declares an empty component with no fields or behaviour of its own.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SortingLayerExposed : MonoBehaviour
{
}
