/*
 * Holds a reference to the menu's idle engine AudioSource and a private pitch value; it defines no
 * behaviour.
 */
using UnityEngine;

public class idleSoundEngineMenu : MonoBehaviour
{
    float Pitch;

    public AudioSource idleEngineMenu;
}
