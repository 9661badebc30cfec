/*
 * Models one open editing page: a file path, a GUID created in each constructor so pages can be
 * told apart, and a flag for unsaved changes.
 */
using KRBTabControl;
using System;
using System.IO;

namespace BehaviorManager.model
{
    public class EditPage
    {
        #region PRIVATE MODEL DATA

        private string _path;
        private Guid _id;
        private bool _isDirty;
        
        #endregion

        #region CONSTRUCTORS

        public EditPage()
        {
            _id = Guid.NewGuid();
        }

        public EditPage( string path)
        {
            _id = Guid.NewGuid();
            _path = path;
        }

        #endregion

        #region ACCESSORS
        public string Path { get { return _path; } set { _path = value; } }

        /// <summary>
        /// Derived from Path on every read. For example, C:\packs\a.json gives a.json, and a page
        /// with no path gives null.
        /// </summary>
        public string Name { get { return System.IO.Path.GetFileName( _path); } }

        public Guid Id { get { return _id; } set { _id = value; } }

        public bool IsDirty { get { return _isDirty; } set { _isDirty = value; } }
        #endregion
    }
}
