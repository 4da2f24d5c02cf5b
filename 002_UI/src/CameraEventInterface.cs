/// <summary>
/// A camera move CameraManager runs each frame until Update returns false, then terminates.
/// </summary>
public interface CameraEventInterface
{
    bool Update();

    void Terminate();
}
