// Stand-in for the ControlFreak2 asset: the touches and joystick axes that the host sets each frame.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ControlFreak2
{
    public class InputRig
    {
        public class Touch
        {
            public TouchPhase phase;
            public Vector2 position;
        }
    }

    public static class CF2Input
    {
        public static InputRig.Touch[] touches = new InputRig.Touch[0];
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetMouseButtonUp(int button) => touches.Any(t => t.phase == TouchPhase.Ended);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
    }
}
