/// <summary>
/// The world the application shows: set up and activated at start, ready once it can be shown.
/// </summary>
public interface IWorldManager
{
    void Setup();

    void Activate();

    bool IsReady();

    void SetNoDataTile();
}
