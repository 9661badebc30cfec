/*
 * Holds settings for in-place editing in a tree view: whether editing is shown (true by default),
 * the controls used for editing, and an offset.
 */
using System.Windows.Forms;

namespace BehaviorManager.model
{
    public class TreeViewEditConfig
    {
        bool _showEdit;
        Control[] _controls;
        int _offset;

        public TreeViewEditConfig()
        {
            _showEdit = true;
        }

        public bool ShowEdit { get { return _showEdit; } set { _showEdit = value; } }

        public Control[] EditControls { get { return _controls; } set { _controls = value; } }

        public int Offset { get => _offset; set => _offset = value; }
    }
}
