/*
 * A ToolStrip subclass that carries an AreaHeaderStyle setting defaulting to Large. The setter,
 * the renderer hooks and the preference handler do no work, so HeaderStyle keeps its initial
 * value.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;

namespace RennoVo
{
	public class HeaderStrip : ToolStrip
	{
        #region Globals

        private AreaHeaderStyle _headerStyle = AreaHeaderStyle.Large;
        private ToolStripProfessionalRenderer _pr;

		#endregion

		public HeaderStrip()
		{
		}

        /// <summary>
        /// DefaultValue matches the field initializer, so the Windows Forms designer treats Large
        /// as unchanged and does not serialize it.
        /// </summary>
        [DefaultValue(AreaHeaderStyle.Large)]
        public AreaHeaderStyle HeaderStyle
        {
            get
            {
                return _headerStyle;
            }
            set
            {
                
            }
        }

		protected override void OnRendererChanged(EventArgs e)
		{
            
		}

        private void SetHeaderStyle()
        {
            
        }

        private void SetRenderer()
        {
            
        }
      

        private void Renderer_RenderToolStripBackground(object sender, ToolStripRenderEventArgs e)
        {
            
        }

        private void HeaderStrip_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            
        }
	}
}
