/// <summary>
/// Six message box kinds with implicit values, from None as 0 to Wait as 5.
/// </summary>
public enum MessageBoxType
{
    None,
    OkCancel,
    YesNo,
    OnlyOk,
    OnlyCancel,
    Wait
}
