// Stands in for Xamarin.Essentials.DeviceInfo and DevicePlatform (package Xamarin.Essentials 1.8.1): this machine is neither phone platform.
using System;

namespace Xamarin.Essentials
{
    public static class DeviceInfo
    {
        /// <summary>
        /// Always Unknown, where Essentials on a phone answers Android or iOS.
        /// </summary>
        public static DevicePlatform Platform => DevicePlatform.Unknown;
    }

    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        private readonly string devicePlatform;

        private DevicePlatform(string devicePlatform)
        {
            this.devicePlatform = devicePlatform;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public static DevicePlatform Unknown { get; } = new DevicePlatform("Unknown");

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);

        public bool Equals(DevicePlatform other) => string.Equals(devicePlatform, other.devicePlatform);

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => devicePlatform?.GetHashCode() ?? 0;

        public override string ToString() => devicePlatform ?? string.Empty;
    }
}
