using UnityEngine;

namespace EZCameraShake
{
    /// <summary>
    /// A suite of utility methods.
    /// </summary>
    public class CameraUtilities : System.Object
    {

        /// <summary>
        /// Returns new Vector3 smoothDamped between current and target.
        /// </summary>
        public static Vector3 SmoothDampEuler(Vector3 current, Vector3 target, ref Vector3 velocity, float smoothTime)
        {
            // SmoothDampAngle wraps at 360 degrees, so going from 350 to 10 turns 20 degrees, not
            // 340. Pass the same velocity vector on every call, because it holds the damping
            // state.
            float smoothX = Mathf.SmoothDampAngle(current.x, target.x, ref velocity.x, smoothTime);
            float smoothY = Mathf.SmoothDampAngle(current.y, target.y, ref velocity.y, smoothTime);
            float smoothZ = Mathf.SmoothDampAngle(current.z, target.z, ref velocity.z, smoothTime);
            return new Vector3(smoothX, smoothY, smoothZ);
        }

        /// <summary>
        /// Multiplies v by w component-wise.
        /// </summary>
        public static Vector3 MultiplyVectors(Vector3 v, Vector3 w)
        {
            // This is a component-wise product, not a dot or cross product: (1,2,3) with (4,5,6)
            // gives (4,10,18).
            v.x *= w.x;
            v.y *= w.y;
            v.z *= w.z;
            return v;
        }
    }
}
