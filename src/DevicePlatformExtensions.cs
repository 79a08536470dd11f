/*
 * DeviceIdentity forwards each lookup to one shared provider field, which starts as the
 * engine-backed provider and is replaced by Register. Calls made before any Register use the
 * default provider.
 */
namespace Evtebex.DevicePlatform
{
    public static class DeviceIdentity
    {
        private static IDeviceIdentifierProvider currentProvider = new SystemInfoDeviceIdentifierProvider();

        public static IDeviceIdentifierProvider Provider => currentProvider;

        public static void Register(IDeviceIdentifierProvider provider)
        {
            // Rejecting null keeps the forwarding getters from dereferencing a null field. When it
            // throws, the previously registered provider stays in place.
            currentProvider = provider ?? throw new System.ArgumentNullException(nameof(provider));
        }

        public static string GetDeviceId() => currentProvider.GetDeviceId();

        public static string GetSn() => currentProvider.GetSn();

        public static string GetDeviceModel() => currentProvider.GetDeviceModel();
    }

    public sealed class SystemInfoDeviceIdentifierProvider : IDeviceIdentifierProvider
    {
        public string GetDeviceId() => UnityEngine.SystemInfo.deviceUniqueIdentifier;

        public string GetSn() => UnityEngine.SystemInfo.deviceUniqueIdentifier;

        /// <summary>
        /// The model name here is taken from the engine's device model value.
        /// </summary>
        public string GetDeviceModel() => UnityEngine.SystemInfo.deviceModel;
    }

    public interface IDeviceIdentifierProvider
    {
        string GetDeviceId();

        string GetSn();

        string GetDeviceModel();
    }
}
