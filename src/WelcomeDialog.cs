using System;
using System.Windows.Forms;
using CaltaTor.MicomTool.Messaging;
using CaltaTor.MicomTool.Projects;
using CaltaTor.MicomTool.RfpSetup;

namespace CaltaTor.MicomTool
{
    /// <summary>
    /// Opens workspaces.
    /// </summary>
    public class WelcomeDialog
    {
        private static WelcomeDialog _instance;

        public static WelcomeDialog Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new WelcomeDialog();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Asks for a workspace file and opens it. Cancel keeps the open workspace; false means the chosen
        /// workspace could not be opened.
        /// </summary>
        public bool FileOpenDialogRws()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Workspace files (*.rws)|*.rws";
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return true;
                }
                Setup.SaveWorkspace(true);
                return StartWorkspace(ofd.FileName);
            }
        }

        /// <summary>
        /// Reads a workspace file and its projects, fills the tree and activates its active project.
        /// </summary>
        public bool StartWorkspace(string path)
        {
            Workspace workspace;
            bool isBasicMode;
            try
            {
                workspace = Project.LoadWorkspace(path, out isBasicMode);
            }
            catch (Exception ex)
            {
                SimpleFrame.Instance.MessageBoxShow("The workspace " + path + " cannot be read: " + ex.Message,
                    FlashMessageResources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            Setup.workspace = workspace;
            Setup.rwsPath = path;
            Setup.IsBasicMode = isBasicMode;
            Setup.FillTree();
            return Setup.SetActiveProject(workspace.ActiveProjectPath);
        }
    }
}
