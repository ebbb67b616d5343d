/*
 * Selects where baked output goes: scene object, in-place mesh assets, or prefab.
 */
using UnityEngine;

namespace DigitalOpus.MB.Core
{
    public enum MB2_OutputOptions
    {
        bakeIntoSceneObject,
        bakeMeshAssetsInPlace,
        bakeIntoPrefab,
    }
}
