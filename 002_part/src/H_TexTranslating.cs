/*
 * Scrolls the main texture of this object's material by Speed units per second and wraps the
 * offset so it stays near the -1..1 range.
 */
using UnityEngine;

public class H_TexTranslating : MonoBehaviour 
{
    public Vector2 Speed;  //(0,1) upward / (0,-1) downward
    private Vector2 Offsetter;
    private Material MyMtrl;

    void Awake()
    {
        Offsetter = new Vector2(0, 0);
        MyMtrl = GetComponent<Renderer>().material;
        MyMtrl.SetTextureOffset("_MainTex", Offsetter);
    }

	void Update () 
	{
        Offsetter += Time.deltaTime * Speed;
        
        // A whole-unit shift leaves the image unchanged under repeat wrapping; for example, y
        // 1.004 becomes 0.004.
        if (Offsetter.y > 1) 
        {
            Offsetter.y--;
        }
        else if (Offsetter.y < -1) 
        {
            Offsetter.y += 1;
        }

        if (Offsetter.x > 1)
        {
            Offsetter.x--;
        }
        else if (Offsetter.x < -1)
        {
            Offsetter.x += 1;
        }
        
        MyMtrl.SetTextureOffset("_MainTex", Offsetter);
	}
}
