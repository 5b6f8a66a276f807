/// <summary>
/// Serializable holder of one int count, leavingPassengers.
/// </summary>
[System.Serializable]
public class Passengers
{
    public int leavingPassengers;
}
