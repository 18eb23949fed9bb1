/*
 * Level-of-detail settings; Last is an alias of High, the highest value.
 */
using UnityEngine;

public enum ELODLevel
{
    Low,
    High,
    Last = High
}
