/*
 * Declares making a Texture2D from a resource asset and baking it with a mask material.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public interface IPortraitTextureFromAtlas
{
    Texture2D GenerateNewTexture(UnityAsset resourceAsset, int heightOffset = 0, bool makeNoLongerReadable = true);

    Texture2D BakeTexture(Texture2D newTexture, Texture2D maskTexture, Material maskMaterial);
}
