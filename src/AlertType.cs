/// <summary>
/// Ten alert kinds with explicit values, from None as 0 through xP as 9.
/// </summary>
public enum AlertType
{
    None = 0,
    Info = 1,
    Question = 2,
    Warning = 3,
    Stars = 4,
    Coin = 5,
    Cristal = 6,
    Unlem = 7,
    MermiBitti = 8,
    xP = 9
}
