/*
 * Output targets for baking, including an option that bakes only texture atlases.
 */
using UnityEngine;

namespace DigitalOpus.MB.Core
{
    public enum MB_OutputOptions
    {
        bakeIntoPrefab,
        bakeMeshsInPlace,
        bakeTextureAtlasesOnly,
        bakeIntoSceneObject
    }
}
