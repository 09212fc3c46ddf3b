// Stand-in for the 2DxFX store asset's sprite effects: each keeps its effect settings; no shader is applied.
using UnityEngine;

public class _2dxFX_ColorChange : MonoBehaviour
{
    public float _HueShift;
    public float _Saturation = 1f;
    public float _ValueBrightness = 1f;
}

public class _2dxFX_ColorRGB : MonoBehaviour { }

public class _2dxFX_Pixel : MonoBehaviour
{
    public float _Alpha = 1f;
    public float _Offset;
}
