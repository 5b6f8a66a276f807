/// <summary>
/// An empty serializable class; it declares no fields.
/// </summary>
[System.Serializable]
public class PassegersArray
{
}
