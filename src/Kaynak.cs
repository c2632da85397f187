/// <summary>
/// Two values, with Altin as 0 and Kristal as 1.
/// </summary>
public enum Kaynak
{
    Altin = 0,
    Kristal = 1
}
