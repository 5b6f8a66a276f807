/// <summary>
/// Serializable wrapper whose passengers field starts as a new Passengers, not null.
/// </summary>
[System.Serializable]
public class BusStation
{
    public Passengers passengers = new Passengers();
}
