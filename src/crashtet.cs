/*
 * Exposes two public methods, crash and crashfatal, whose bodies are empty.
 */
using UnityEngine;

public class crashtet : MonoBehaviour {

    public  void crash()
    { }

    public  void crashfatal()
    { }
}
