namespace Intuit.FenriVex.UI.CustomControls
{
    /// <summary>
    /// Standard radio button that uses the standard theme font
    /// </summary>
    public class RadioButton : System.Windows.Forms.RadioButton
    {
        #region Public methods

        /// <summary>
        /// Within this namespace and its sub-namespaces, this name takes precedence over
        /// System.Windows.Forms.RadioButton.
        /// </summary>
        public RadioButton()
        {
            // The theme font is set before InitializeComponent, so a Font stored in this type's
            // resources would replace it.
            ResourceProxy.Instance.SetControlFont(this);
            InitializeComponent();
        }
        #endregion
      
        #region protected methods
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadioButton));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "RadioButton";
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Data members
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
