using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;


namespace Intuit.FenriVex.UI.CustomControls.Wizard
{
    /// <summary>
    /// Unskinned Image Panel Control of a wizard.
    /// </summary>
    public class ImageInfoPanel : InfoPanel
    {

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Specifies the picture control that displays on Image.
        /// </summary>
        private System.Windows.Forms.PictureBox m_PictureBox;

        /// <summary>
        /// Constructor
        /// </summary>
        public ImageInfoPanel()
        {

            // The picture box is created here. Logo can only be used after this call.
            this.InitializeComponent();
        }

        /// <summary>
        /// Expose the base class's image.
        /// </summary>
        public Image Logo
        {
            set
            {
                // A null image clears the picture but leaves the panel and wizard sizes as they
                // are.
                this.m_PictureBox.Image = value;
                if (m_PictureBox.Image != null)
                {
                    this.RefreshImage();
                }
            }
            get { return this.m_PictureBox.Image; }
        }

        /// <summary>
        /// This method would fire when the host wizard changes.
        /// </summary>
        public override void HostWizardModified(object sender, EventArgs e)
        {
            // Re-applies the sizing when the panel gets a wizard, so a logo set before hosting
            // still resizes the dialog.
            this.RefreshImage();
        }

        private void RefreshImage()
        {
            // force the layout to show the control - it will auto-resize.
            // this is important - we need to resize the Wizard host to match
            // the logo size - so that the logo completely fills the dialog.
            // plus the size of the navigation panel (which is internal and 
            // not exposed so we just add it into the total).
            if (this.Wizard != null && this.m_PictureBox.Image != null)
            {
                // The panel takes the logo's width, and the wizard's height becomes logo plus
                // navigation panel. For example, a 314 high logo with a 45 high navigation panel
                // gives a 359 high wizard.
                this.Width = m_PictureBox.Image.Width;
                this.Wizard.Height = m_PictureBox.Image.Height + this.Wizard.NavigationPanel.Height;
            }
        }
        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageInfoPanel));
            this.m_PictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_PictureBox
            // 
            resources.ApplyResources(this.m_PictureBox, "m_PictureBox");
            this.m_PictureBox.Name = "m_PictureBox";
            this.m_PictureBox.TabStop = false;
            // 
            // ImagePanel
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_PictureBox);
            this.Name = "ImagePanel";
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
