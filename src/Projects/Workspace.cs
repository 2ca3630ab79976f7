/*
 * Keeps the open workspace in memory as up to 64 projects, each with up to 64 program files, and
 * moves it to and from key=value text files. LoadWorkspace reads the workspace file and calls
 * LoadProject for each project line. SaveWorkspace first pulls the edited settings into the active
 * project, then writes each project file and last the workspace file. The program members of
 * Workspace read and write through the active project, so changing activeProjectId changes what
 * they see.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CaltaTor.MicomTool.ComponentModel.Command;
using CaltaTor.MicomTool.RfpSetup;

namespace CaltaTor.MicomTool.Projects
{
    /// <summary>
    /// One project of a workspace: its device, its program files and its stored settings.
    /// </summary>
    public class ProjectManage
    {
        public string projectPath = string.Empty;
        public string deviceName = string.Empty;
        /// <summary>
        /// programPath and IsUserBoot are parallel: entry i of both describes program i, and only
        /// the first programNum entries are in use.
        /// </summary>
        public string[] programPath = new string[64];
        public bool[] IsUserBoot = new bool[64];
        public int programNum = 0;
        public int activeProgramId = 0;
        public Dictionary<string, string> settings = new Dictionary<string, string>();
    }

    /// <summary>
    /// The open workspace: up to 64 projects, one of them active. The program members act on the
    /// active project.
    /// </summary>
    public class Workspace
    {
        public ProjectManage[] project = new ProjectManage[64];
        public int projectNum = 0;
        public int activeProjectId = 0;

        private ProjectManage Active { get { return project[activeProjectId]; } }

        public int ProgramNum
        {
            get { return Active.programNum; }
            set { Active.programNum = value; }
        }

        public string[] ProgramFiles
        {
            get { return Active.programPath; }
            set { Active.programPath = value; }
        }

        public int ActiveProgramId
        {
            get { return Active.activeProgramId; }
            set { Active.activeProgramId = value; }
        }

        public string ActiveProgramPath
        {
            // With no programs this gives empty text instead of an unused slot.
            get { return (ProgramNum > 0) ? ProgramFiles[ActiveProgramId] : string.Empty; }
        }

        public string ActiveProjectPath
        {
            get { return Active.projectPath; }
        }

        public int GetProgramID(string path)
        {
            // Searches only the programNum entries in use, with case-sensitive string equality,
            // and gives -1 when the path is absent.
            return Array.IndexOf(ProgramFiles, path, 0, ProgramNum);
        }

        public bool GetIsUserBoot(string path)
        {
            int id = GetProgramID(path);
            // An absent path counts as no user boot, and the check on id keeps -1 from indexing
            // the array.
            return (id >= 0) && Active.IsUserBoot[id];
        }
    }

    /// <summary>
    /// Reads and writes the workspace (.rws) and project (.rpj) files: UTF-8 text, one key=value a line.
    /// </summary>
    public static class Project
    {
        private const string UserBootMark = "|boot";

        /// <summary>
        /// Reads a workspace file and every project it names. Throws when a file cannot be read.
        /// </summary>
        public static Workspace LoadWorkspace(string rwsPath, out bool isBasicMode)
        {
            Workspace wks = new Workspace();
            isBasicMode = false;
            // Line order does not matter, because active is checked only after every line is read.
            // Project lines past the 64th are ignored, and int.Parse throws on an active value
            // that is not a number.
            foreach (KeyValuePair<string, string> kv in ReadLines(rwsPath))
            {
                if (kv.Key == "mode")
                {
                    isBasicMode = (kv.Value == "basic");
                }
                else if (kv.Key == "active")
                {
                    wks.activeProjectId = int.Parse(kv.Value);
                }
                else if (kv.Key == "project" && wks.projectNum < 64)
                {
                    wks.project[wks.projectNum++] = LoadProject(kv.Value);
                }
            }
            // An empty workspace, or an active index outside the loaded projects, is refused, so
            // the Active project exists right after a load.
            if (wks.projectNum == 0 || wks.activeProjectId < 0 || wks.activeProjectId >= wks.projectNum)
            {
                throw new InvalidDataException(rwsPath + ": no active project");
            }
            return wks;
        }

        public static ProjectManage LoadProject(string rpjPath)
        {
            ProjectManage prj = new ProjectManage();
            prj.projectPath = rpjPath;
            foreach (KeyValuePair<string, string> kv in ReadLines(rpjPath))
            {
                if (kv.Key == "device")
                {
                    prj.deviceName = kv.Value;
                }
                else if (kv.Key == "active")
                {
                    prj.activeProgramId = int.Parse(kv.Value);
                }
                else if (kv.Key == "program" && prj.programNum < 64)
                {
                    // A trailing |boot marks a user boot program and is cut from the path. For
                    // example, "main.mot|boot" gives path main.mot with the flag set.
                    bool isUserBoot = kv.Value.EndsWith(UserBootMark);
                    prj.IsUserBoot[prj.programNum] = isUserBoot;
                    prj.programPath[prj.programNum++] = isUserBoot
                        ? kv.Value.Substring(0, kv.Value.Length - UserBootMark.Length) : kv.Value;
                }
                else
                {
                    // Any other key is kept as a setting, which is how the settings that
                    // WriteProject appends come back on load.
                    prj.settings[kv.Key] = kv.Value;
                }
            }
            // An out-of-range active program falls back to the first one. With no programs, the
            // value is left as read.
            if (prj.programNum > 0 && (prj.activeProgramId < 0 || prj.activeProgramId >= prj.programNum))
            {
                prj.activeProgramId = 0;
            }
            return prj;
        }

        public static void WriteProject(ProjectManage prj)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("device=" + prj.deviceName);
            sb.AppendLine("active=" + prj.activeProgramId);
            for (int i = 0; i < prj.programNum; i++)
            {
                // Lines go out in the order LoadProject reads them, with the |boot suffix put
                // back, so LoadProject can read the file in again.
                sb.AppendLine("program=" + prj.programPath[i] + (prj.IsUserBoot[i] ? UserBootMark : string.Empty));
            }
            foreach (KeyValuePair<string, string> kv in prj.settings)
            {
                sb.AppendLine(kv.Key + "=" + kv.Value);
            }
            File.WriteAllText(prj.projectPath, sb.ToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// Rewrites the workspace file: its mode, its active project and its projects in tree order.
        /// </summary>
        public static bool updateWorkspaceFile()
        {
            try
            {
                Workspace wks = Setup.workspace;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("mode=" + (Setup.IsBasicMode ? "basic" : "full"));
                sb.AppendLine("active=" + wks.activeProjectId);
                for (int i = 0; i < wks.projectNum; i++)
                {
                    sb.AppendLine("project=" + wks.project[i].projectPath);
                }
                File.WriteAllText(Setup.rwsPath, sb.ToString(), new UTF8Encoding(false));
                return true;
            }
            catch (Exception ex)
            {
                Setup.Output(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Takes the settings being edited into the active project, then writes every project file
        /// and the workspace file.
        /// </summary>
        public static bool SaveWorkspace()
        {
            // The edits are pulled in before any file is written, so the active project's file
            // holds them. A failure on any project file stops the loop, and the workspace file is
            // then not rewritten.
            try
            {
                if (Setup.fpConf != null)
                {
                    Setup.fpConf.PropertyHolder.GetBrowsePropertyOther();
                    CommandProcessor.UpdateSharedProperties();
                }
                for (int i = 0; i < Setup.workspace.projectNum; i++)
                {
                    WriteProject(Setup.workspace.project[i]);
                }
            }
            catch (Exception ex)
            {
                Setup.Output(ex.Message);
                return false;
            }
            return updateWorkspaceFile();
        }

        private static IEnumerable<KeyValuePair<string, string>> ReadLines(string path)
        {
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                // The line splits at its first '=', so a value may itself hold '='. Lines with no
                // '=', or with '=' at the start, are skipped, and both sides are trimmed. For
                // example, "program = a=b.mot" gives key program and value a=b.mot.
                int sep = line.IndexOf('=');
                if (sep > 0)
                {
                    yield return new KeyValuePair<string, string>(line.Substring(0, sep).Trim(), line.Substring(sep + 1).Trim());
                }
            }
        }
    }
}
