/*
 * Inspector-editable record pairing a car prefab with its name and price.
 */
using UnityEngine;

[System.Serializable]
public class Car {
    public GameObject carPrefab;
    public string carName;
    public int carPrice;
}
