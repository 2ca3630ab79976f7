using CaltaTor.MicomTool.RfpSetup;

namespace CaltaTor.MicomTool.ComponentModel.Command
{
    public static class CommandProcessor
    {
        /// <summary>
        /// Keeps the active project's stored settings equal to the property holder.
        /// </summary>
        public static void UpdateSharedProperties()
        {
            Setup.workspace.project[Setup.workspace.activeProjectId].settings = Setup.fpConf.PropertyHolder.GetSettings();
        }
    }
}
