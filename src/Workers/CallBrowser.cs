/*
 * Opens the given target with the shell through Process.Start and shows failures in a message box
 * instead of letting them escape.
 */
namespace BehaviorManager.Workers
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;

    /// <summary>
    /// 调用browser.
    /// </summary>
    public class CallBrowser
    {
        /// <summary>
        /// 调用目标.
        /// </summary>
        /// <param name="target">目标.</param>
        public void Call(string target)
        {
            try
            {
                Process.Start(target);
            }
            catch (Win32Exception ex)
            {
                // Of the Win32Exception cases, only this one error code is shown; any other is
                // swallowed without notice.
                if (ex.ErrorCode == -2147467259)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
