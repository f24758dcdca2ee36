// Stand-in for the editor's console, the smallest that GameController.ClearConsole finds: it
// clears what the engine stand-in's console shows.
namespace UnityEditorInternal
{
    public static class LogEntries
    {
        public static void Clear()
        {
            UnityEngine.Player.ClearConsole();
        }
    }
}
