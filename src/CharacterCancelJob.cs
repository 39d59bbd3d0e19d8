/*
 * A component whose Start and Update methods have empty bodies, so it does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
public class CharacterCancelJob : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
