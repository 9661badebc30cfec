/*
 * A modal picker of unsaved files: each path passed in starts ticked, and SaveFiles gives back the
 * paths still ticked, in list order.
 */
using System.Linq;
using System.Windows.Forms;

namespace BehaviorManager.forms
{
    /// <summary>
    /// Lists the unsaved files, all ticked; OK hands back the ticked ones in SaveFiles.
    /// </summary>
    public class SaveList : Form
    {
        private CheckedListBox fileList;
        private Button ok;
        private Button cancel;

        public SaveList(string[] files)
        {
            InitializeComponent();
            foreach (string file in files)
            {
                fileList.Items.Add(file, true);
            }
        }

        public string[] SaveFiles
        {
            // This reads the current ticks each time it is called, whether the dialog ended in OK
            // or Cancel.
            get { return fileList.CheckedItems.Cast<string>().ToArray(); }
        }

        private void InitializeComponent()
        {
            this.fileList = new System.Windows.Forms.CheckedListBox();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // fileList
            // 
            this.fileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileList.CheckOnClick = true;
            this.fileList.HorizontalScrollbar = true;
            this.fileList.Location = new System.Drawing.Point(12, 12);
            this.fileList.Name = "fileList";
            this.fileList.Size = new System.Drawing.Size(460, 184);
            this.fileList.TabIndex = 0;
            // 
            // ok
            // 
            this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok.Location = new System.Drawing.Point(316, 206);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 1;
            this.ok.Text = "Save";
            // 
            // cancel
            // 
            this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(397, 206);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 2;
            this.cancel.Text = "Cancel";
            // 
            // SaveList
            // 
            this.AcceptButton = this.ok;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(484, 241);
            this.Controls.Add(this.fileList);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.cancel);
            this.Name = "SaveList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Files";
            this.ResumeLayout(false);
        }
    }
}
