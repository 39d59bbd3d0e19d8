/*
 * Stores a public integer survivor number on the GameObject it is attached to.
 */
using UnityEngine;

public class CharacterEditorSurvivor : MonoBehaviour
{
    public int survivorNumber;
}
