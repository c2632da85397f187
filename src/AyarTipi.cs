/// <summary>
/// Three setting kinds with implicit values: Audio 0, Music 1 and Sensitivity 2.
/// </summary>
public enum AyarTipi
{
    Audio,
    Music,
    Sensitivity
}
