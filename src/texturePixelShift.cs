/*
 * Brightens a renderer's own copy of its lightmap a little on every physics step. Start copies the
 * texture and swaps the copy in; each FixedUpdate runs HueRot on that copy, adding 0.003 to each
 * colour channel and subtracting 0.5 once a pixel reaches white.
 */
using System;
using UnityEngine;

[Serializable]
public class texturePixelShift : MonoBehaviour
{
    private Texture2D origTex;
    public Texture2D newTex;

    public virtual void Start()
    {
        origTex = (Texture2D)(renderer.material.GetTexture("_LightMap"));
        newTex = new Texture2D(origTex.width, origTex.height);
        // newTex is this renderer's own copy of the lightmap, so the shared texture stays as it is.
        newTex.SetPixels(0, 0, origTex.width, origTex.height, origTex.GetPixels(0, 0, origTex.width, origTex.height));
        renderer.material.SetTexture("_LightMap", newTex);
    }

    public virtual void FixedUpdate()
    {
        HueRot(newTex, newTex, 0.003f);
        origTex = newTex;
    }

    public virtual void HueRot(Texture2D inTex, Texture2D outTex, float angle)
    {
        Color[] pixels = inTex.GetPixels(0, 0, inTex.width, inTex.height);
        for(int i = 0; i < pixels.Length; i++)
        {
            pixels[i] += (Color)(new Vector4(angle, angle, angle, 0));
            // A grey of 0.999 becomes 1.002 in every channel here, so it is pulled down to 0.502.
            if(pixels[i].r >= 1 && pixels[i].g >= 1 && pixels[i].b >= 1)
            {
                pixels[i] -= (Color)(new Vector4(0.5f, 0.5f, 0.5f, 0));
            }
        }
        outTex.SetPixels(0, 0, inTex.width, inTex.height, pixels);
        outTex.Apply();
    }
}
