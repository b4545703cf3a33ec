namespace MinoNex.UI.Controls
{
	partial class MultipleFolderSelection
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.FolderList = new System.Windows.Forms.ListBox();
			this.Add = new System.Windows.Forms.Button();
			this.Remove = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// FolderList
			// 
			this.FolderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.FolderList.IntegralHeight = false;
			this.FolderList.Location = new System.Drawing.Point(0, 0);
			this.FolderList.Name = "FolderList";
			this.FolderList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.FolderList.Size = new System.Drawing.Size(179, 180);
			this.FolderList.TabIndex = 0;
			// 
			// Add
			// 
			this.Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Add.Location = new System.Drawing.Point(185, 0);
			this.Add.Name = "Add";
			this.Add.Size = new System.Drawing.Size(75, 23);
			this.Add.TabIndex = 1;
			this.Add.Text = "Add...";
			this.Add.UseVisualStyleBackColor = true;
			this.Add.Click += new System.EventHandler(this.Add_Click);
			// 
			// Remove
			// 
			this.Remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Remove.Location = new System.Drawing.Point(185, 29);
			this.Remove.Name = "Remove";
			this.Remove.Size = new System.Drawing.Size(75, 23);
			this.Remove.TabIndex = 2;
			this.Remove.Text = "Remove";
			this.Remove.UseVisualStyleBackColor = true;
			this.Remove.Click += new System.EventHandler(this.Remove_Click);
			// 
			// MultipleFolderSelection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FolderList);
			this.Controls.Add(this.Add);
			this.Controls.Add(this.Remove);
			this.Name = "MultipleFolderSelection";
			this.Size = new System.Drawing.Size(260, 180);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ListBox FolderList;
		private System.Windows.Forms.Button Add;
		private System.Windows.Forms.Button Remove;
	}
}
