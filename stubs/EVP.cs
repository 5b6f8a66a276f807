// Stand-in for Edy's Vehicle Physics: the VehicleController with only the fields SetAllCars sets.
namespace EVP
{
    public class VehicleController : UnityEngine.MonoBehaviour
    {
        public float maxSpeedForward, maxSteerAngle, maxDriveForce, maxBrakeForce, maxSpeedReverse, tireFriction, defaultGroundGrip;
    }
}
