/*
 * Serializable record holding a car's prefab, display name and integer price.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Car
{
    public GameObject carPrefab;
    public string carName;
    public int carPrice;
}
