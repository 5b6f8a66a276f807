/*
 * Tests drive the car tool as its inspector buttons would. Each test builds a template holding a
 * VehicleController, a RiggCar and two Wheel children, registers it in Resources as the
 * CarResources asset and adds the tool. Buttons are reached by reflection through Press, and
 * private lists through Field. The last test covers RandomTexture.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class CarToolTests : World
{
    // minSpeed gets offset, maxSpeed offset + 10, minSteerAngle offset + 20 and so on.
    static CarValues Values(float offset)
    {
        var values = new CarValues();
        FieldInfo[] fields = typeof(CarValues).GetFields();
        for (int i = 0; i < fields.Length; i++)
        {
            fields[i].SetValue(values, offset + 10 * i);
        }
        return values;
    }

    static SetAllCars Tool(int cars = 3)
    {
        // A root object, not a child of the tool, so Cars never lists it.
        var template = new GameObject("Template");
        template.AddComponent<EVP.VehicleController>();
        template.AddComponent<RiggCar>();
        new GameObject("Wheel").transform.SetParent(template.transform);
        new GameObject("Wheel").transform.SetParent(template.transform);
        Resources.assets["CarResources"] = new LoadCarResourcesAsset
        {
            templateCar = template, carName = "Bus", numberOfCars = cars, speedValues = Values(0), truckValues = Values(100),
        };
        var tool = new GameObject("Tool").AddComponent<SetAllCars>();
        // Called by hand, as a button would be, so each test starts with CarResources loaded.
        tool.FindScriptableObject();
        return tool;
    }

    static Transform[] Cars(SetAllCars tool) => Enumerable.Range(0, tool.transform.childCount).Select(tool.transform.GetChild).ToArray();

    [Fact]
    public void FindScriptableObjectLoadsCarResources()
    {
        SetAllCars tool = Tool();
        Assert.Same(Resources.assets["CarResources"], tool.CarResources);
    }

    [Fact]
    public void CreateCarsMakesTheTemplateAndCopiesOnce()
    {
        SetAllCars tool = Tool();
        Press(tool, "CreateCars");
        // Pressed twice, yet three cars are expected, so a second press must add none; both lists
        // must match the cars in order.
        Press(tool, "CreateCars");
        Transform[] cars = Cars(tool);
        Assert.Equal(new[] { "Bus_0", "Bus_1", "Bus_2" }, cars.Select(c => c.name));
        Assert.Equal(cars.Select(c => c.GetComponent<EVP.VehicleController>()), Field<List<EVP.VehicleController>>(tool, "vehicleControllerList"));
        Assert.Equal(cars.Select(c => c.GetComponent<RiggCar>()), tool.carRigging);
    }

    [Fact]
    public void DeleteAllCarsClearsThemAndCreateCarsStartsOver()
    {
        SetAllCars tool = Tool();
        Press(tool, "CreateCars");
        tool.DeleteAllCars();
        Assert.Equal(0, tool.transform.childCount);
        Assert.Empty(Field<List<EVP.VehicleController>>(tool, "vehicleControllerList"));
        Assert.Empty(tool.carRigging);
        Press(tool, "CreateCars");
        Assert.Equal(3, Cars(tool).Length);
    }

    [Theory]
    [InlineData(SetAllCars.CarType.Speed, 0)]
    [InlineData(SetAllCars.CarType.Truck, 100)]
    [InlineData(SetAllCars.CarType.Bus, 100)]
    public void SetCarsSpreadsTheTypeValuesOverTheCars(SetAllCars.CarType type, float offset)
    {
        SetAllCars tool = Tool(4);
        Press(tool, "CreateCars");
        tool.carType = type;
        Press(tool, "SetCars");
        var first = Cars(tool)[0].GetComponent<EVP.VehicleController>();
        var third = Cars(tool)[2].GetComponent<EVP.VehicleController>();
        Assert.Equal(offset, first.maxSpeedForward);
        // Values spaces each min and max 10 apart, so the third of four cars expects each
        // midpoint, min + 5, plus offset. For example, speed 0..10 gives 5 and grip 100..110 gives
        // 105; maxBrakeForce matches the drive force, 45.
        Assert.Equal(new float[] { 5, 25, 45, 45, 65, 85, 105 }.Select(v => v + offset),
            new[] { third.maxSpeedForward, third.maxSteerAngle, third.maxDriveForce, third.maxBrakeForce, third.maxSpeedReverse, third.tireFriction, third.defaultGroundGrip });
    }

    [Fact]
    public void SetCarsNeedsCarResources()
    {
        SetAllCars tool = Tool();
        Press(tool, "CreateCars");
        // Nulled after the cars exist, so SetCars has cars but no values.
        tool.CarResources = null;
        // Output captures standard error too, where Debug.LogError writes; every maxSteerAngle
        // staying 0 shows no car was changed.
        Assert.Contains("CarResources is null", Output(() => Press(tool, "SetCars")));
        Assert.All(Cars(tool), car => Assert.Equal(0, car.GetComponent<EVP.VehicleController>().maxSteerAngle));
    }

    [Fact]
    public void RiggAllCarsLinksEveryRigToItsCar()
    {
        SetAllCars tool = Tool();
        Press(tool, "CreateCars");
        Press(tool, "RiggAllCars");
        Assert.All(Cars(tool), car =>
        {
            var rig = car.GetComponent<RiggCar>();
            Assert.Same(car.GetComponent<EVP.VehicleController>(), rig.vehicleController);
            // Each rig must list its own car's two children, in order.
            Assert.Equal(new[] { car.GetChild(0), car.GetChild(1) }, rig.wheels);
        });
    }

    [Fact]
    public void RandomTexturePutsOneMaterialOnAllRenderersAndSortsByName()
    {
        Material a = new Material { name = "a" }, b = new Material { name = "b" }, c = new Material { name = "c" };
        var renderers = new[] { new GameObject("Body").AddComponent<Renderer>(), new GameObject("Roof").AddComponent<Renderer>() };
        var random = Make<RandomTexture>(r => { r.materials = new[] { c, a, b }; r.meshes = renderers; });
        // Checked right after Make, with no frame played.
        Assert.Contains(renderers[0].sharedMaterial, random.materials);
        Assert.Same(renderers[0].sharedMaterial, renderers[1].sharedMaterial);
        random.SortTextures();
        // Sorting by name turns c, a, b into a, b, c.
        Assert.Equal(new[] { a, b, c }, random.materials);
    }
}
