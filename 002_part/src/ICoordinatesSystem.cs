/// <summary>
/// The coordinates system of the world.
/// </summary>
public interface ICoordinatesSystem
{
}
