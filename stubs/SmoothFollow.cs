// Stand-in for Standard Assets' SmoothFollow: while enabled, keeps the camera `distance` behind its
// target (flight runs toward -z) and `height` above it.
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class SmoothFollow : MonoBehaviour
    {
        public Transform target;
        public float distance, height;

        void LateUpdate()
        {
            transform.position = target.position + new Vector3(0, height, distance);
        }
    }
}
