// Stops game time while paused and runs it at normal speed again on resume.
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
    public class PauseGameTimeCmd : Command
    {
        [Inject]
        public bool isPause { get; set; }

        public override void Execute()
        {
            Time.timeScale = isPause ? 0f : 1f;
        }
    }
}
