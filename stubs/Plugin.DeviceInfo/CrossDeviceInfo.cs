// Device stand-in for the Plugin.DeviceInfo library (Xamarin's device-information plug-in), which
// no package registry serves for this framework: only the members the app reads.
using System;

namespace Plugin.DeviceInfo.Abstractions
{
	public enum Platform
	{
		Android,
		iOS,
	}

	public interface IDeviceInfo
	{
		string Id { get; }
		string DeviceName { get; }
		Platform Platform { get; }
		Version VersionNumber { get; }
	}
}

namespace Plugin.DeviceInfo
{
	using Plugin.DeviceInfo.Abstractions;

	public static class CrossDeviceInfo
	{
		public static IDeviceInfo Current { get; } = new DeviceInfo();

		/// <summary>The machine the app runs on, taken for an Android device.</summary>
		class DeviceInfo : IDeviceInfo
		{
			public string Id => Environment.MachineName.ToLowerInvariant();
			public string DeviceName => Environment.MachineName;
			public Platform Platform => Platform.Android;
			public Version VersionNumber => new Version(9, 0);
		}
	}
}
