/// <summary>
/// The min and max of each car stat that SetAllCars spreads over the cars.
/// </summary>
[System.Serializable]
public class CarValues
{
    public float minSpeed, maxSpeed;
    public float minSteerAngle, maxSteerAngle;
    public float minDriveForce, maxDriveForce;
    public float minSpeedReverse, maxSpeedReverse;
    public float minTireFriction, maxTireFriction;
    public float minGrip, maxGrip;
}
