/// <summary>
/// Component holding a single public scene number, SahneNo, with no behavior of its own.
/// </summary>
public class Stat : UnityEngine.MonoBehaviour {
    public int  SahneNo ;
}
