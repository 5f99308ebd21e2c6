// Stand-in for Unity packages (not the packages themselves): namespaces that the game's scripts only
// name in a using, each with one empty placeholder type, and the two camera effects that are only
// switched on and off.
namespace UnityEngine.Advertisements
{
    public static class Placeholder
    {
    }
}

namespace UnityStandardAssets.CinematicEffects
{
    public static class Placeholder
    {
    }
}

namespace UnityStandardAssets.ImageEffects
{
    using UnityEngine;

    /// <summary>Empty: only enabled is used.</summary>
    public class BloomAndFlares : MonoBehaviour
    {
    }

    /// <summary>Empty: only enabled is used.</summary>
    public class MotionBlur : MonoBehaviour
    {
    }
}
