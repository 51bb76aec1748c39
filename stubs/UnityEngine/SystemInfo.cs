// Stand-in for the Unity engine: what the machine is. The CPU and memory are this host's; there is
// no graphics device, and the stand-in holds textures and render targets of every format without drawing.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceModel => RuntimeInformation.OSDescription;
        public static string processorType => RuntimeInformation.ProcessArchitecture.ToString();
        public static int processorCount => Environment.ProcessorCount;
        public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));

        public static string graphicsDeviceName => "none";
        public static string graphicsDeviceVendor => "none";
        public static int graphicsMemorySize => 0;
        public static int graphicsShaderLevel => 0;
        public static bool graphicsMultiThreaded => false;
        public static bool supportsShadows => false;
        public static bool supportsVibration => false;

        public static bool supportsImageEffects => true;
        public static bool supportsRenderTextures => true;
        public static NPOTSupport npotSupport => NPOTSupport.Full;
        public static bool SupportsTextureFormat(TextureFormat format) => true;
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) => true;
    }
}
