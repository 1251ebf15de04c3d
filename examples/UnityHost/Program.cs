using System;

namespace UnityHost
{
    // Does Unity's part for the game: makes the start scene's objects and runs frames.
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.WriteLine("UnityHost: the start is not built yet");
            return 0;
        }
    }
}
