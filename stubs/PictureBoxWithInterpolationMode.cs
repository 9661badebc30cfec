// Stand-in for the PictureBoxWithInterpolationMode control of a library that NuGet does not
// serve: a PictureBox that paints its image with the InterpolationMode it is given.
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MCCToolChest.controls
{
    public class PictureBoxWithInterpolationMode : PictureBox
    {
        public InterpolationMode InterpolationMode { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.InterpolationMode = InterpolationMode;
            base.OnPaint(e);
        }
    }
}
