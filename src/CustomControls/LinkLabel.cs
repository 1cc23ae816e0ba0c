using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace Intuit.FenriVex.UI.CustomControls
{
    /// <summary>
    /// Standard Intuit LinkLabel Control.
    /// </summary>
    public class LinkLabel : System.Windows.Forms.LinkLabel
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts empty rather than null. LinkCommand is Localizable, so a designer-set value is
        /// stored in resources and can differ per culture.
        /// </summary>
        private string m_LinkCommand = "";

        /// <summary>
        /// Constructor.
        /// </summary>
        public LinkLabel()
        {
            // The shared font is set first. The resources applied in InitializeComponent come
            // afterwards and can override it.
            ResourceProxy.Instance.SetControlFont(this);
            InitializeComponent();
        }


        /// <summary>
        /// The Link Command expected within the Calling Environment. The Calling (Parent)
        /// Environement will use this link label string to load and implement/execute the 
        ///  URLLaunch.
        /// </summary>
        [Localizable(true)]
        public string LinkCommand
        {
            get { return m_LinkCommand; }
            set { m_LinkCommand = value; }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkLabel));
            this.SuspendLayout();
            // 
            // LinkLabel
            // 
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
