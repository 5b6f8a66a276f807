using UnityEngine;

/// <summary>
/// A car's rig: its wheel transforms and its VehicleController.
/// </summary>
public class RiggCar : MonoBehaviour
{
    public Transform[] wheels;
    public EVP.VehicleController vehicleController;

    public void Refresh()
    {
        wheels = new Transform[transform.childCount];
        for (int i = 0; i < wheels.Length; i++)
        {
            wheels[i] = transform.GetChild(i);
        }
    }

    public void SetVehicleController()
    {
        vehicleController = GetComponent<EVP.VehicleController>();
    }
}
