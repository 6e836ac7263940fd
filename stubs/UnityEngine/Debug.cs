// Stand-in for Unity's Debug: messages go to the console and to Host.log.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Host.log.Add(message?.ToString());
            System.Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Log("Error: " + message);
        }
    }
}
