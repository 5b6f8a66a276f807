/*
 * Builds a row of vehicle copies under this GameObject from a loaded car resource asset, then
 * tunes each one. The methods are grouped into inspector tabs and need to run in order.
 * FindScriptableObject loads the asset. CreateCars makes a template and its clones, then gathers
 * them with FindCars. SetCars and RiggAllCars then work on the lists FindCars built. Those lists
 * are only rebuilt by FindCars, so it has to run again after cars are added or removed by hand.
 * DeleteAllCars destroys only the vehicles in those lists.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AdvancedInspector;

[AdvancedInspector.AdvancedInspector(false, false)]
public class SetAllCars : MonoBehaviour
{
    #region Variables
    [AdvancedInspector.Inspect]
    [AdvancedInspector.Spacing(Before = 5)]
    [Tab(TabsEnum.GetResources)]
    internal LoadCarResourcesAsset CarResources
    {
        get; set;
    }
    public enum TabsEnum
    {
        GetResources,
        InstantiateCars,
        SetCars
    }
    /// <summary>
    /// First instance, named with suffix 0, which all later copies are cloned from. It stays set
    /// after the first run, so a repeated CreateCars reuses it instead of spawning another
    /// template.
    /// </summary>
    GameObject templateCar;

    [AdvancedInspector.Inspect]
    [AdvancedInspector.Spacing(Before = 5)]
    [Tab(TabsEnum.InstantiateCars)]
    [Collection(Display = CollectionDisplay.DropDown)]    
    List<EVP.VehicleController> vehicleControllerList = new List<EVP.VehicleController>();
    List<GameObject> vehicleList = new List<GameObject>();

    public enum CarType
    {
        Truck = 1, Speed = 2, Bus = 3
    }
    [Tab(TabsEnum.SetCars)]
    [AdvancedInspector.Inspect]
    [Collection(Display = CollectionDisplay.DropDown)]
    public List<RiggCar> carRigging = new List<RiggCar>();
    bool areCarsSet;

    [AdvancedInspector.Inspect]
    [AdvancedInspector.Spacing(Before = 5)]
    [Tab(TabsEnum.SetCars)]
    [Enum(EnumDisplay.Button)]
    public CarType carType = CarType.Speed;
    #endregion

    #region Public
    [Tab(TabsEnum.GetResources)]
    [AdvancedInspector.Inspect]
    [AdvancedInspector.Spacing(Before = 5)]
    public void FindScriptableObject()
    {
        // Resources.Load returns null when no matching asset exists under a Resources folder.
        // CreateCars uses CarResources without checking, so this must succeed first.
        CarResources = Resources.Load<LoadCarResourcesAsset>("CarResources");
    }

    [Tab(TabsEnum.InstantiateCars)]
    [AdvancedInspector.Inspect]
    [AdvancedInspector.Spacing(Before = 5)]
    private void CreateCars()
    {
        // Each step calls its callback synchronously at its end. The order is therefore fixed:
        // template, then clones, then the hierarchy scan that fills the lists.
        InstantiateTemplateCar(() => {
            InstantiateCars(() => { FindCars(); });
        });        
    }    
   

    void InstantiateTemplateCar(System.Action onComplete = null)
    {
        if (templateCar == null)
        {
            // Throws if CarResources has not been loaded by FindScriptableObject.
            GameObject newCar = Instantiate(CarResources.templateCar);
            newCar.transform.parent = this.gameObject.transform;

            newCar.transform.name = CarResources.carName + "_" + 0;
            templateCar = newCar;
        }

        // Call callback
        if (onComplete != null)
        {
            onComplete();
        }
    }


    void InstantiateCars(System.Action onComplete = null)
    {
        // Clones are only made while vehicleList is empty. vehicleList is filled by FindCars, not
        // here, so after one full CreateCars a second call adds no more copies.
        if (vehicleList.Count == 0)
        {
            // The template already counts as one car, hence the minus one. For example,
            // numberOfCars 5 gives the template _0 plus clones _1 to _4. A value of 1 or less
            // makes no clones.
            for (int i = 0; i < CarResources.numberOfCars - 1; i++)
            {
                GameObject newCar = Instantiate(templateCar);
                newCar.transform.SetParent(templateCar.transform.parent);

                newCar.transform.name = CarResources.carName + "_" + (i + 1);
            }
        }

        // Call callback
        if (onComplete != null)
        {
            onComplete();
        }
    }

    [AdvancedInspector.Spacing(Before = 5)]
    [Tab(TabsEnum.InstantiateCars)]
    [AdvancedInspector.Inspect]
    private void FindCars()
    {
        // Clearing first keeps a repeated scan from adding the same objects twice.
        vehicleList.Clear();
        vehicleControllerList.Clear();
        carRigging.Clear();
        FindCarsRecursively(this, this.gameObject);
    }

    /// <summary>
    /// Walks depth first, visiting the object itself before its children. This order becomes the
    /// index each car gets in AdjustCarStats, so it decides where each car falls between the min
    /// and max values.
    /// </summary>
    void FindCarsRecursively(SetAllCars setCars, GameObject obj, System.Action onEnd = null)
    {
        if (obj)
        {
            if (obj.GetComponent<EVP.VehicleController>())
            {
                vehicleList.Add(obj);
                vehicleControllerList.Add(obj.GetComponent<EVP.VehicleController>());
            }
            if (obj.GetComponent<RiggCar>())
            {
                carRigging.Add(obj.GetComponent<RiggCar>());
            }
        }

        // Go to childs
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            Transform child = obj.transform.GetChild(i);
            if (child.gameObject)
            {
                FindCarsRecursively(setCars, child.gameObject);
            }
        }
    }

    [AdvancedInspector.Inspect]
    [AdvancedInspector.Spacing(Before = 5)]
    [Tab(TabsEnum.InstantiateCars)]
    public void DeleteAllCars()
    {
        // Only objects currently held in vehicleList are destroyed. Cars that FindCars has not
        // gathered stay in the scene. DestroyImmediate removes them at once rather than at the end
        // of the frame.
        DeleteCars(this.gameObject);
        vehicleList.Clear();
        vehicleControllerList.Clear();
        carRigging.Clear();
    }

    void DeleteCars(GameObject obj)
    {
        foreach (GameObject vg in vehicleList)
        {
            DestroyImmediate(vg);
        }
    }


    [AdvancedInspector.Spacing(Before = 5, After = 5)]
    [Tab(TabsEnum.SetCars)]
    [AdvancedInspector.Inspect]
    private void SetCars()
    {        
        AdjustCarStats();
        areCarsSet = true;
    }

    [Tab(TabsEnum.SetCars)]
    [AdvancedInspector.Inspect]
    [AdvancedInspector.Spacing(Before = 5, After = 5)]
    void RiggAllCars()
    {
        // Acts only on the RiggCar components that FindCars found.
        foreach (RiggCar rigg in carRigging)
        {
            rigg.Refresh();
            rigg.SetVehicleController();
        }
    }   

    #endregion
    #region Private

    void AdjustCarStats()
    {
        if (CarResources == null)
        {
            Debug.LogError("CarResources is null");
            return;
        }

        // An empty vehicleList skips the loop, so the division below never sees a zero count.
        for (int i = 0; i < vehicleList.Count; i++)
        {
            EVP.VehicleController vehicleController = vehicleList[i].GetComponent<EVP.VehicleController>();
            // Gives a weight from 0 up to (Count-1)/Count, never 1. With 4 cars the weights are 0,
            // 0.25, 0.5 and 0.75, so the last car gets min + 0.75 × (max − min). Because the
            // weight stays below 1, LerpUnclamped gives the same result as Lerp here.
            float weightedPerc = (float)i / vehicleList.Count;
            float lerpedValue = 0;            

            switch (carType)
            {
                case CarType.Speed:
                    lerpedValue = Mathf.LerpUnclamped(CarResources.speedValues.minSpeed, CarResources.speedValues.maxSpeed, weightedPerc);
                    vehicleController.maxSpeedForward = lerpedValue;
                    lerpedValue = Mathf.LerpUnclamped(CarResources.speedValues.minSteerAngle, CarResources.speedValues.maxSteerAngle, weightedPerc);
                    vehicleController.maxSteerAngle = lerpedValue;
                    lerpedValue = Mathf.LerpUnclamped(CarResources.speedValues.minDriveForce, CarResources.speedValues.maxDriveForce, weightedPerc);
                    vehicleController.maxDriveForce = lerpedValue;
                    // Brake force reuses the drive-force value just computed.
                    vehicleController.maxBrakeForce = lerpedValue;
                    lerpedValue = Mathf.LerpUnclamped(CarResources.speedValues.minSpeedReverse, CarResources.speedValues.maxSpeedReverse, weightedPerc);
                    vehicleController.maxSpeedReverse = lerpedValue;
                    lerpedValue = Mathf.LerpUnclamped(CarResources.speedValues.minTireFriction, CarResources.speedValues.maxTireFriction, weightedPerc);
                    vehicleController.tireFriction = lerpedValue;
                    lerpedValue = Mathf.LerpUnclamped(CarResources.speedValues.minGrip, CarResources.speedValues.maxGrip, weightedPerc);
                    vehicleController.defaultGroundGrip = lerpedValue;
                    break;
                // Truck and Bus share the same truckValues ranges, so they produce identical
                // stats.
                case CarType.Truck:
                case CarType.Bus:
                    lerpedValue = Mathf.LerpUnclamped(CarResources.truckValues.minSpeed, CarResources.truckValues.maxSpeed, weightedPerc);
                    vehicleController.maxSpeedForward = lerpedValue;
                    lerpedValue = Mathf.LerpUnclamped(CarResources.truckValues.minSteerAngle, CarResources.truckValues.maxSteerAngle, weightedPerc);
                    vehicleController.maxSteerAngle = lerpedValue;
                    lerpedValue = Mathf.LerpUnclamped(CarResources.truckValues.minDriveForce, CarResources.truckValues.maxDriveForce, weightedPerc);
                    vehicleController.maxDriveForce = lerpedValue;
                    vehicleController.maxBrakeForce = lerpedValue;
                    lerpedValue = Mathf.LerpUnclamped(CarResources.truckValues.minSpeedReverse, CarResources.truckValues.maxSpeedReverse, weightedPerc);
                    vehicleController.maxSpeedReverse = lerpedValue;
                    lerpedValue = Mathf.LerpUnclamped(CarResources.truckValues.minTireFriction, CarResources.truckValues.maxTireFriction, weightedPerc);
                    vehicleController.tireFriction = lerpedValue;
                    lerpedValue = Mathf.LerpUnclamped(CarResources.truckValues.minGrip, CarResources.truckValues.maxGrip, weightedPerc);
                    vehicleController.defaultGroundGrip = lerpedValue;
                    break;                
            }
        }
    }

    #endregion
}
