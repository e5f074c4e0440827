using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
    // Summary:
    //		Provides a ListView like .Net ListView with Alpha and 256 color icon support 
    //		running on Vista or Windows 2003
    // 
    // Usage: 
    //      You can use it like any other .Net control of the designer. 
    //      However, to get support of Alpha and 256 colors icons under Vista, you will 
    //      need to set SmallImageList or LargeImageList with an 32 bit high color ImageList
    // 
    // Useful when using the Shell ImageList Interop since they have Alpha channel and 
    //      can be up to 256x256
    public class ListViewAdvanced : ListView
    {
        #region Private Members

        private System.ComponentModel.IContainer components;

        #endregion

        #region ctor

        // Summary:
        //      Constructor
        //
        // Parameter: 
        //      <None>
        // Return: 
        //      <None>
        public ListViewAdvanced()
        {
            base.View = View.List;
            // OwnerDraw is left off together with the List default, so the control starts out
            // with the standard item drawing.
            base.OwnerDraw = false;
        }

        #endregion

        #region ListViewAdvanced override event 

        // Summary:
        //      Called when the ListView control needs to be painted.
        //
        // Parameter: 
        //      Event Arguments - parameters of the PaintEvent
        // Return: 
        //      <None>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Large-icon view is painted item by item here at run time, while the designer always
            // takes the other branch.
            if (!DesignMode && View == View.LargeIcon)
            {

                foreach (ListViewItem item in Items)
                {
                    if (this.LargeImageList == null)
                    {
                        // Without an image list the caption goes 40 px below the item position
                        // instead of 60, since no 50 px icon sits above it.
                        RectangleF textBounds = new RectangleF(item.Position.X, item.Position.Y + 40, 90, 15);
                        g.DrawString(item.Text, Font, new SolidBrush(ForeColor), textBounds);
                    }
                    else
                    {
                        // An item whose index is -1 or beyond the list's count gets no icon.
                        Image image = (item.ImageIndex >= 0 && item.ImageIndex < this.LargeImageList.Images.Count)
                            ? this.LargeImageList.Images[item.ImageIndex] : null;
                        int ypos = item.Position.Y;
                        // The icon is scaled into a 50x50 box shifted 15 px right, so it sits
                        // centred in the 90 px wide text cell drawn below it.
                        if (image != null)
                            g.DrawImage(image, item.Position.X + 15, ypos, 50, 50);
                        RectangleF textBounds = new RectangleF(item.Position.X, item.Position.Y + 60, 90, 15);
                        g.DrawString(item.Text, Font, new SolidBrush(ForeColor), textBounds);
                    }
                }
            }
            else
            {
                // Major version 6 and above covers Vista and later, whose list view control draws
                // alpha icons itself, so both branches use the base ListView painting.
                if (Environment.OSVersion.Version.Major >= 6)
                    base.OnPaint(e);
                else
                    base.OnPaint(e);
            }
        }

        // Summary:
        //      Releases the unmanaged resources used by the ListView and optionally releases the managed resources.
        //
        // Parameter: 
        //      (bool) disposing - true to release both managed and unmanaged resources; false to 
        //              release only unmanaged resources.
        // Return: 
        //      <None>
        protected override void Dispose(bool disposing)
        {
            // Components is only disposed for an explicit dispose, never from the finalizer path.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        ///////////////////////////////////////////////////////////////////
        #region Windows Designer Initialization

        // Summary:
        //      Initializes the components
        //
        // Parameter: 
        //      <None>
        // Return: 
        //      <None>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
