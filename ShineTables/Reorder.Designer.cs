using System.Windows.Forms;

namespace Shine_Tables
{
    partial class Reorder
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
            this.Ascending = new System.Windows.Forms.RadioButton();
            this.Descending = new System.Windows.Forms.RadioButton();
            this.Ok = new System.Windows.Forms.Button();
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
            // Ascending
            // 
            this.Ascending.Checked = true;
            this.Ascending.Location = new System.Drawing.Point(12, 39);
            this.Ascending.Name = "Ascending";
            this.Ascending.Size = new System.Drawing.Size(100, 17);
            this.Ascending.TabIndex = 1;
            this.Ascending.Text = "Ascending";
            // 
            // Descending
            // 
            this.Descending.Location = new System.Drawing.Point(118, 39);
            this.Descending.Name = "Descending";
            this.Descending.Size = new System.Drawing.Size(100, 17);
            this.Descending.TabIndex = 2;
            this.Descending.Text = "Descending";
            // 
            // Ok
            // 
            this.Ok.Location = new System.Drawing.Point(197, 62);
            this.Ok.Name = "Ok";
            this.Ok.Size = new System.Drawing.Size(75, 23);
            this.Ok.TabIndex = 3;
            this.Ok.Text = "OK";
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // Reorder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 97);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.Descending);
            this.Controls.Add(this.Ascending);
            this.Controls.Add(this.Columns);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Reorder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private ComboBox Columns;
        private RadioButton Ascending;
        private RadioButton Descending;
        private Button Ok;
    }
}
