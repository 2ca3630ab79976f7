using System;

namespace CaltaTor.MicomTool.RfpSetup
{
    /// <summary>
    /// One memory area of a device.
    /// </summary>
    public class FlashArea
    {
        public string Name;
        public uint Start;
        public uint End;
    }

    /// <summary>
    /// A flash plug-in: the engine that talks to the programmer. Plug-ins are public classes in the
    /// assemblies of the Plugin folder.
    /// </summary>
    public interface IFlashPlugin
    {
        string[] DeviceNames { get; }
        bool IsRtDevice(string device);
        bool HasUserBoot(string device);
        FlashArea[] GetAreas(string device);
        bool IsSupported(string device, MenuControl.MenuId id);

        /// <summary>
        /// Executes one device command. Writes its messages to output, reports progress in percent and
        /// returns whether it succeeded.
        /// </summary>
        bool Execute(string device, MenuControl.MenuId id, PropertyHolder settings, string programFile,
            string userBootFile, Action<string> output, Action<int> progress);
    }
}
