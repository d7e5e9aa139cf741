namespace TELRELIN.Debug.Loggers
{
    /// <summary>
    /// Hands each level to the engine's Debug.Log; warnings and errors carry their level in front.
    /// </summary>
    public class DebugLogTarget : ILogTarget
    {
        public void Notice(string msg)
        {
            UnityEngine.Debug.Log(msg);
        }

        public void Warning(string msg)
        {
            UnityEngine.Debug.Log("Warning " + msg);
        }

        public void Error(string msg)
        {
            UnityEngine.Debug.Log("Error " + msg);
        }
    }
}
