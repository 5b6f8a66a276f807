using UnityEngine;

/// <summary>
/// The "CarResources" asset that SetAllCars loads from Resources.
/// </summary>
public class LoadCarResourcesAsset : ScriptableObject
{
    public GameObject templateCar;
    public string carName;
    public int numberOfCars;
    public CarValues speedValues = new CarValues();
    public CarValues truckValues = new CarValues();
}
