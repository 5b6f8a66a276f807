/// <summary>
/// Empty class: it declares no members and nothing in it runs.
/// </summary>
public class DebugUtils
{
}
