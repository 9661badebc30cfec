using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BehaviorManager.Tests
{
    /// <summary>
    /// Scratch folders and files for the tests; HOME is a scratch folder too (see README).
    /// </summary>
    static class TestFiles
    {
        public static string Folder(params string[] parts)
        {
            string path = Path.Combine(Path.GetTempPath(), "bm-tests", Path.GetRandomFileName(), Path.Combine(parts));
            Directory.CreateDirectory(path);
            return path;
        }

        public static string Write(string folder, string relativePath, string text)
        {
            string path = Path.Combine(folder, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// The first control of the type inside the root, depth first.
        /// </summary>
        public static T Find<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The last dialog that AnswerDialogs answered.
        /// </summary>
        public static Form LastDialog;

        /// <summary>
        /// Answers, as a person would, each modal dialog that the code under test opens: a file
        /// dialog gets the file name and its default button, a message box its default button, a form without one is closed.
        /// </summary>
        public static Timer AnswerDialogs(string fileName)
        {
            LastDialog = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                LastDialog = dialog ?? LastDialog;
                if (dialog != null && dialog.AcceptButton == null)
                {
                    dialog.Close();
                }
                else if (dialog != null)
                {
                    ComboBox name = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (name != null)
                    {
                        name.Text = fileName;
                    }
                    dialog.AcceptButton.PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Calls a method that the program only calls from its own events.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }
    }
}
