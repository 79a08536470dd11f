/*
 * One test a job. Each test registers what it reads; xunit runs one class's tests in turn.
 */
using Evtebex.DevicePlatform;
using UnityEngine;
using Xunit;

public class DeviceIdentityTests
{
    /// <summary>
    /// Test double whose answers are its name plus a fixed suffix, so an assertion can tell which
    /// registered provider answered.
    /// </summary>
    private sealed class NamedProvider(string name) : IDeviceIdentifierProvider
    {
        public string GetDeviceId() => name + "-id";

        public string GetSn() => name + "-sn";

        public string GetDeviceModel() => name + "-model";
    }

    [Fact]
    public void EngineBackedProviderAnswersSystemInfo()
    {
        var provider = new SystemInfoDeviceIdentifierProvider();
        // Both the id and the serial number are expected to come from deviceUniqueIdentifier,
        // which SystemInfo here reads from the machine name.
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, provider.GetDeviceId());
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, provider.GetSn());
        Assert.Equal(SystemInfo.deviceModel, provider.GetDeviceModel());
    }

    [Fact]
    public void RegisterReplacesTheProvider()
    {
        // Registering a first provider before the second checks that a later Register replaces an
        // earlier one.
        DeviceIdentity.Register(new NamedProvider("old"));
        var provider = new NamedProvider("new");
        DeviceIdentity.Register(provider);
        // Assert.Same checks reference identity, not equality.
        Assert.Same(provider, DeviceIdentity.Provider);
        Assert.Equal("new-id", DeviceIdentity.GetDeviceId());
        Assert.Equal("new-sn", DeviceIdentity.GetSn());
        Assert.Equal("new-model", DeviceIdentity.GetDeviceModel());
    }

    [Fact]
    public void RegisterNullThrowsAndKeepsTheProvider()
    {
        var provider = new NamedProvider("kept");
        DeviceIdentity.Register(provider);
        // This Assert.Throws overload also requires the exception's parameter name to be
        // "provider".
        Assert.Throws<System.ArgumentNullException>("provider", () => DeviceIdentity.Register(null));
        // A rejected null registration must leave the earlier provider registered.
        Assert.Same(provider, DeviceIdentity.Provider);
    }
}
