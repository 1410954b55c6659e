using System.Windows.Forms;

namespace Shine_Tables
{
    partial class Replace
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
        private void InitializeComponent()
        {
            this.Columns = new System.Windows.Forms.ComboBox();
            this.FindLabel = new System.Windows.Forms.Label();
            this.Find = new System.Windows.Forms.TextBox();
            this.ReplaceWithLabel = new System.Windows.Forms.Label();
            this.ReplaceWith = new System.Windows.Forms.TextBox();
            this.ReplaceText = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Columns
            // 
            this.Columns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Columns.Location = new System.Drawing.Point(12, 12);
            this.Columns.Name = "Columns";
            this.Columns.Size = new System.Drawing.Size(260, 21);
            this.Columns.TabIndex = 0;
            // 
            // FindLabel
            // 
            this.FindLabel.Location = new System.Drawing.Point(12, 39);
            this.FindLabel.Name = "FindLabel";
            this.FindLabel.Size = new System.Drawing.Size(260, 13);
            this.FindLabel.TabIndex = 1;
            this.FindLabel.Text = "Find";
            // 
            // Find
            // 
            this.Find.Location = new System.Drawing.Point(12, 55);
            this.Find.Name = "Find";
            this.Find.Size = new System.Drawing.Size(260, 20);
            this.Find.TabIndex = 2;
            // 
            // ReplaceWithLabel
            // 
            this.ReplaceWithLabel.Location = new System.Drawing.Point(12, 81);
            this.ReplaceWithLabel.Name = "ReplaceWithLabel";
            this.ReplaceWithLabel.Size = new System.Drawing.Size(260, 13);
            this.ReplaceWithLabel.TabIndex = 3;
            this.ReplaceWithLabel.Text = "Replace With";
            // 
            // ReplaceWith
            // 
            this.ReplaceWith.Location = new System.Drawing.Point(12, 97);
            this.ReplaceWith.Name = "ReplaceWith";
            this.ReplaceWith.Size = new System.Drawing.Size(260, 20);
            this.ReplaceWith.TabIndex = 4;
            // 
            // ReplaceText
            // 
            this.ReplaceText.Location = new System.Drawing.Point(197, 123);
            this.ReplaceText.Name = "ReplaceText";
            this.ReplaceText.Size = new System.Drawing.Size(75, 23);
            this.ReplaceText.TabIndex = 5;
            this.ReplaceText.Text = "Replace";
            this.ReplaceText.Click += new System.EventHandler(this.ReplaceText_Click);
            // 
            // Replace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 158);
            this.Controls.Add(this.ReplaceText);
            this.Controls.Add(this.ReplaceWith);
            this.Controls.Add(this.ReplaceWithLabel);
            this.Controls.Add(this.Find);
            this.Controls.Add(this.FindLabel);
            this.Controls.Add(this.Columns);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Replace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private ComboBox Columns;
        private Label FindLabel;
        private TextBox Find;
        private Label ReplaceWithLabel;
        private TextBox ReplaceWith;
        private Button ReplaceText;
    }
}
