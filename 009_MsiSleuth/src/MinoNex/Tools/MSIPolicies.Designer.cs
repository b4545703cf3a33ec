namespace MinoNex.Tools
{
    partial class MSIPolicies
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MSIPolicies));
            this.policyGrid = new System.Windows.Forms.PropertyGrid();
            this.policyDisplay = new System.Windows.Forms.ComboBox();
            this.commitChanges = new System.Windows.Forms.Button();
            this.toolTipProvider = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // policyGrid
            // 
            resources.ApplyResources(this.policyGrid, "policyGrid");
            this.policyGrid.Name = "policyGrid";
            this.policyGrid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.policyGrid.ToolbarVisible = false;
            this.policyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.policyGrid_PropertyValueChanged);
            // 
            // policyDisplay
            // 
            this.policyDisplay.FormattingEnabled = true;
            resources.ApplyResources(this.policyDisplay, "policyDisplay");
            this.policyDisplay.Name = "policyDisplay";
            this.policyDisplay.SelectedIndexChanged += new System.EventHandler(this.policyDisplay_SelectedIndexChanged);
            // 
            // commitChanges
            // 
            resources.ApplyResources(this.commitChanges, "commitChanges");
            this.commitChanges.Name = "commitChanges";
            this.commitChanges.UseVisualStyleBackColor = true;
            this.commitChanges.Click += new System.EventHandler(this.commitChanges_Click);
            // 
            // MSIPolicies
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.commitChanges);
            this.Controls.Add(this.policyDisplay);
            this.Controls.Add(this.policyGrid);
            this.Name = "MSIPolicies";
            this.Load += new System.EventHandler(this.MSIPolicies_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PropertyGrid policyGrid;
        private System.Windows.Forms.ComboBox policyDisplay;
        private System.Windows.Forms.Button commitChanges;
        private System.Windows.Forms.ToolTip toolTipProvider;
    }
}
