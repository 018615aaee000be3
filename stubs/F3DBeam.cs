// Stand-in for Forge3D's beam effect: it only keeps the beam length; nothing is drawn.
using UnityEngine;

namespace Forge3D
{
    public class F3DBeam : MonoBehaviour
    {
        public float MaxBeamLength;
    }
}
