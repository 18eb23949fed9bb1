/*
 * Avatar grid section type adding nothing to its generic base.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using ImageSymbolsRendering;
using Object = UnityEngine.Object;

public class AvatarSelectorGridSection : GenericSelectorGridSection<AvatarSelectionItem>
{

}
