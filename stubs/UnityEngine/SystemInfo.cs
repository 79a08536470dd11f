/*
 * A plain stand-in for the Unity engine's SystemInfo, which no package serves: it reads this machine.
 */
namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => System.Environment.MachineName;

        public static string deviceModel => System.Runtime.InteropServices.RuntimeInformation.OSDescription;
    }
}
