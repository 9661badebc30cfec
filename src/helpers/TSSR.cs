using System.Windows.Forms;

namespace BehaviorManager.helpers
{
    /// <summary>
    /// System renderer for the editor toolbar that draws no border around the strip.
    /// </summary>
    public class TSSR : ToolStripSystemRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
