using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace BehaviorManager.utils
{
    /// <summary>
    /// Class that calls external applications like Notepad
    /// </summary>
    public class ProcessCaller
    {

        /// <summary>
        /// code.cmd is looked up in the games folder that GetMCPESaveFolder returns.
        /// </summary>
        public static void CallVSCodeEditor(String filePath)
        {
            try
            {
                String appData = Path.Combine(AddonUtils.GetMCPESaveFolder(), "vscode/bin/code.cmd");

                new Process
                {
                    // -g lets the editor accept a file:line target, and the quotes keep paths with
                    // spaces as one argument.
                    StartInfo = { FileName = appData, 
                        Arguments = "-g \"" + filePath + "\"", WindowStyle = ProcessWindowStyle.Normal }
                }.Start();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not start the editor: " + ex.Message, "Open File");
            }
        }

        public static void CallTextEditor(String filePath)
        {
            // A failure to start the process is shown to the user and not passed to the caller.
            try
            {
                String path = "notepad.exe";

                new Process
                {
                    StartInfo = { FileName = path,
                        Arguments = "" + filePath, WindowStyle = ProcessWindowStyle.Normal }
                }.Start();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not start the editor: " + ex.Message, "Open File");
            }
        }

        public static void CallImageEditor(String filePath)
        {
            // There is no try block here, so a failed start throws to the caller.
            ProcessStartInfo startInfo = new ProcessStartInfo() { FileName = "mspaint.exe", WindowStyle = ProcessWindowStyle.Normal, Arguments = "\"" + filePath+ "\"" };
            Process.Start(startInfo);
        }
    }
}
