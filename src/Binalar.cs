/// <summary>
/// Seven values numbered 0 to 6 explicitly, with None as 0.
/// </summary>
public enum Binalar
{
    None = 0,
    Kale = 1,
    Balon = 2,
    Okcu = 3,
    Havan = 4,
    Isinlama = 5,
    Dondurucu = 6
}
