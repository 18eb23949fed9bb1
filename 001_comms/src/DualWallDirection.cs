/*
 * Wall directions for dual walls, with Invalid as the default zero value.
 */
using UnityEngine;

public enum DualWallDirection
{
    Invalid,
    TopSlightLeft,
    Top1,
    Top2,
    TopSlightRight,
    TopRight,
    RightSlightTop,
    Right1,
    Right2,
    RightSlightBottom,
    BottomRight
}
