// Stand-in for the KRBTabControl library, which NuGet does not serve: a plain WinForms TabControl
// with the members that JSONEditor sets. Its look settings are kept and not drawn. Each tab shows
// a close mark; a click on it selects the tab, raises TabPageClosing and, unless that cancels,
// removes the page.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace KRBTabControl
{
    public class KRBTabControl : TabControl
    {
        public enum TabStyle
        {
            VS2010
        }

        public enum UpDown32Style
        {
            OfficeOlive
        }

        public class SelectedIndexChangingEventArgs : CancelEventArgs
        {
        }

        public class Hatcher
        {
            public HatchStyle HatchType { get; set; }
        }

        public class Gradient
        {
            public Color ColorEnd { get; set; }
        }

        public event EventHandler<SelectedIndexChangingEventArgs> TabPageClosing;

        public KRBTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
            Padding = new Point(16, 3);
        }

        public Color BackgroundColor { get; set; }

        public Hatcher BackgroundHatcher { get; } = new Hatcher();

        public Gradient TabGradient { get; } = new Gradient();

        public bool IsCaptionVisible { get; set; }

        public bool IsDocumentTabStyle { get; set; }

        public bool IsDrawEdgeBorder { get; set; }

        public bool IsDrawTabSeparator { get; set; }

        public bool IsUserInteraction { get; set; }

        public TabStyle TabStyles { get; set; }

        public UpDown32Style UpDownStyle { get; set; }

        /// <summary>
        /// Selects the page first, so a handler that acts on the selected tab acts on this one.
        /// </summary>
        public void ClosePage(TabPage page)
        {
            SelectedTab = page;
            var args = new SelectedIndexChangingEventArgs();
            TabPageClosing?.Invoke(this, args);
            if (!args.Cancel)
            {
                TabPages.Remove(page);
            }
        }

        private Rectangle CloseMark(int index)
        {
            Rectangle tab = GetTabRect(index);
            return new Rectangle(tab.Right - 16, tab.Top + (tab.Height - 14) / 2, 14, 14);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Rectangle tab = GetTabRect(e.Index);
            e.Graphics.DrawString(TabPages[e.Index].Text, Font, Brushes.Black, tab.Left + 4, tab.Top + (tab.Height - Font.Height) / 2);
            e.Graphics.DrawString("x", Font, Brushes.DimGray, CloseMark(e.Index).Location);
            base.OnDrawItem(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (CloseMark(i).Contains(e.Location))
                {
                    ClosePage(TabPages[i]);
                    return;
                }
            }
        }
    }

    public class TabPageEx : TabPage
    {
    }
}
