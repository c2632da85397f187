/*
 * Each GUI pass, draws the assigned HP icon texture as a 50 by 50 square at screen point (100,
 * 10), but only when an icon is set.
 */
using UnityEngine;

public class DeneGUI : MonoBehaviour {

    public Texture2D Icon_HP;
    public Texture2D Bg;
    public GUISkin Skin;

    private void DrawIcon(int pos, Texture2D icon, string text, float percent, Texture2D bar)
    {
        if (icon) // icon var mı
        {
            GUI.DrawTexture(new Rect(100, 10, 50, 50), icon);
        }
    }
   

    void OnGUI()
    {
        DrawIcon(0, Icon_HP, 100.ToString() + " %", 100f, Bg);
    }
}
