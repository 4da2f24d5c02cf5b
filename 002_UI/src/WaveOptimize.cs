/// <summary>
/// The sea's wave for the current background: swing height and speed.
/// </summary>
public class WaveOptimize
{
    public float waveHeight;
    public float wavePeriod;
}
