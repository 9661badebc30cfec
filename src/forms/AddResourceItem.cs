/*
 * Dialog that shows an AssetsListing for one add-on type. On OK, the listing copies its assets to
 * the stored path, including configs when the checkbox is ticked, and the dialog then closes with
 * an OK result.
 */
using System;
using System.Windows.Forms;
using BehaviorManager.controls;
using BehaviorManager.globals;
using BehaviorManager.Properties;
using BehaviorManager.utils;

namespace BehaviorManager.forms
{
    public partial class AddResourceItem : Form
    {
        private readonly String _bpTemplatePath;
        private readonly AddonType _addonType;

        /// <summary>
        /// Lists the assets of the add-on type, the resource assets unless told otherwise.
        /// </summary>
        public AddResourceItem(string bpPath, AddonType addonType = AddonType.RESOURCE_ADDON)
        {
            // Must be set before InitializeComponent, because that method passes _addonType to the
            // AssetsListing constructor.
            _addonType = addonType;
            InitializeComponent();
            _bpTemplatePath = bpPath;
        }

        private void ImportEntry_Load(object sender, EventArgs e)
        {
            Icon = Resources._const;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            assetsListing.CopyAssets(_bpTemplatePath, copyAssetsConfigsToProject.Checked);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
