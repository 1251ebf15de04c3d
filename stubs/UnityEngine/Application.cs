// Stand-in for the Unity engine: the running application, level loads and platform facts
using System;

namespace UnityEngine
{
    public static class Application
    {
        internal static void FrameStart() { }
    }
}
