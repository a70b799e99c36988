/// <summary>
/// Subclass of HObject that declares no members of its own.
/// </summary>
public class BoatObject : HObject
{
}
