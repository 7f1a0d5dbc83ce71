namespace VeldeVel
{
	partial class directionGroup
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(directionGroup));
			this.rightleftflowRadio = new System.Windows.Forms.RadioButton();
			this.leftrightflowRadio = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// rightleftflowRadio
			// 
			resources.ApplyResources(this.rightleftflowRadio, "rightleftflowRadio");
			this.rightleftflowRadio.Name = "rightleftflowRadio";
			this.rightleftflowRadio.UseVisualStyleBackColor = true;
			this.rightleftflowRadio.CheckedChanged += new System.EventHandler(this.rightleftflowRadio_CheckedChanged);
			// 
			// leftrightflowRadio
			// 
			resources.ApplyResources(this.leftrightflowRadio, "leftrightflowRadio");
			this.leftrightflowRadio.Checked = true;
			this.leftrightflowRadio.Name = "leftrightflowRadio";
			this.leftrightflowRadio.TabStop = true;
			this.leftrightflowRadio.UseVisualStyleBackColor = true;
			this.leftrightflowRadio.CheckedChanged += new System.EventHandler(this.leftrightflowRadio_CheckedChanged);
			// 
			// directionGroup
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rightleftflowRadio);
			this.Controls.Add(this.leftrightflowRadio);
			this.Name = "directionGroup";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.RadioButton rightleftflowRadio;
		private System.Windows.Forms.RadioButton leftrightflowRadio;
	}
}
