 using System.Windows.Forms;

namespace Shine_Tables
{
    partial class Main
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.RestFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ClipboardCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyRows = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteRows = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyAndPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.Tools = new System.Windows.Forms.ToolStripMenuItem();
            this.ColumnMassEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.Replace = new System.Windows.Forms.ToolStripMenuItem();
            this.Filter = new System.Windows.Forms.ToolStripMenuItem();
            this.Tables = new System.Windows.Forms.TabControl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Status = new System.Windows.Forms.ToolStripLabel();
            this.RowCount = new System.Windows.Forms.ToolStripLabel();
            this.ColumnCount = new System.Windows.Forms.ToolStripLabel();
            this.FilePath = new System.Windows.Forms.ToolStripLabel();
            this.ColumnReorder = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.ClipboardCopy,
            this.CopyAndPaste,
            this.Tools});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(984, 24);
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenFile,
            this.SaveFile,
            this.toolStripSeparator1,
            this.RestFilter,
            this.CloseFile});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // OpenFile
            // 
            this.OpenFile.Name = "OpenFile";
            this.OpenFile.Size = new System.Drawing.Size(125, 22);
            this.OpenFile.Text = "Open";
            this.OpenFile.Click += new System.EventHandler(this.OpenFile_Click);
            // 
            // SaveFile
            // 
            this.SaveFile.Name = "SaveFile";
            this.SaveFile.Size = new System.Drawing.Size(125, 22);
            this.SaveFile.Text = "Save";
            this.SaveFile.Click += new System.EventHandler(this.SaveFile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(122, 6);
            // 
            // RestFilter
            // 
            this.RestFilter.Name = "RestFilter";
            this.RestFilter.Size = new System.Drawing.Size(125, 22);
            this.RestFilter.Text = "Rest Filter";
            this.RestFilter.Click += new System.EventHandler(this.RestFilter_Click);
            // 
            // CloseFile
            // 
            this.CloseFile.Name = "CloseFile";
            this.CloseFile.Size = new System.Drawing.Size(125, 22);
            this.CloseFile.Text = "Close File";
            this.CloseFile.Click += new System.EventHandler(this.CloseFile_Click);
            // 
            // ClipboardCopy
            // 
            this.ClipboardCopy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyRows,
            this.PasteRows});
            this.ClipboardCopy.Name = "ClipboardCopy";
            this.ClipboardCopy.Size = new System.Drawing.Size(102, 20);
            this.ClipboardCopy.Text = "Clipboard Copy";
            // 
            // CopyRows
            // 
            this.CopyRows.Name = "CopyRows";
            this.CopyRows.Size = new System.Drawing.Size(133, 22);
            this.CopyRows.Text = "Copy Rows";
            this.CopyRows.Click += new System.EventHandler(this.CopyRows_Click);
            // 
            // PasteRows
            // 
            this.PasteRows.Name = "PasteRows";
            this.PasteRows.Size = new System.Drawing.Size(133, 22);
            this.PasteRows.Text = "Paste Rows";
            this.PasteRows.Click += new System.EventHandler(this.PasteRows_Click);
            // 
            // CopyAndPaste
            // 
            this.CopyAndPaste.Name = "CopyAndPaste";
            this.CopyAndPaste.Size = new System.Drawing.Size(167, 20);
            this.CopyAndPaste.Text = "Copy + Paste Selected Rows";
            this.CopyAndPaste.Click += new System.EventHandler(this.CopyAndPaste_Click);
            // 
            // Tools
            // 
            this.Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ColumnMassEditor,
            this.Replace,
            this.Filter,
            this.ColumnReorder});
            this.Tools.Name = "Tools";
            this.Tools.Size = new System.Drawing.Size(48, 20);
            this.Tools.Text = "Tools";
            // 
            // ColumnMassEditor
            // 
            this.ColumnMassEditor.Name = "ColumnMassEditor";
            this.ColumnMassEditor.Size = new System.Drawing.Size(152, 22);
            this.ColumnMassEditor.Text = "Mass Editor";
            this.ColumnMassEditor.Click += new System.EventHandler(this.ColumnMassEdit_Click);
            // 
            // Replace
            // 
            this.Replace.Name = "Replace";
            this.Replace.Size = new System.Drawing.Size(152, 22);
            this.Replace.Text = "Replace";
            this.Replace.Click += new System.EventHandler(this.Replace_Click);
            // 
            // Filter
            // 
            this.Filter.Name = "Filter";
            this.Filter.Size = new System.Drawing.Size(152, 22);
            this.Filter.Text = "Filter";
            this.Filter.Click += new System.EventHandler(this.Filter_Click);
            // 
            // Tables
            // 
            this.Tables.AllowDrop = true;
            this.Tables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tables.Location = new System.Drawing.Point(0, 24);
            this.Tables.Name = "Tables";
            this.Tables.SelectedIndex = 0;
            this.Tables.Size = new System.Drawing.Size(984, 612);
            this.Tables.TabIndex = 1;
            this.Tables.SelectedIndexChanged += new System.EventHandler(this.Tables_SelectedIndexChanged);
            this.Tables.DragDrop += new System.Windows.Forms.DragEventHandler(this.Tables_DragDrop);
            this.Tables.DragOver += new System.Windows.Forms.DragEventHandler(this.Tables_DragOver);
            this.Tables.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Tables_MouseUp);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Status,
            this.RowCount,
            this.ColumnCount,
            this.FilePath});
            this.toolStrip1.Location = new System.Drawing.Point(0, 636);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(984, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "InformationStrip";
            // 
            // Status
            // 
            this.Status.ForeColor = System.Drawing.Color.Red;
            this.Status.Name = "Status";
            this.Status.Size = new System.Drawing.Size(125, 22);
            this.Status.Text = "Waiting For User Input";
            // 
            // RowCount
            // 
            this.RowCount.ForeColor = System.Drawing.Color.Navy;
            this.RowCount.Name = "RowCount";
            this.RowCount.Size = new System.Drawing.Size(47, 22);
            this.RowCount.Text = "Rows: 0";
            // 
            // ColumnCount
            // 
            this.ColumnCount.ForeColor = System.Drawing.Color.Navy;
            this.ColumnCount.Name = "ColumnCount";
            this.ColumnCount.Size = new System.Drawing.Size(67, 22);
            this.ColumnCount.Text = "Columns: 0";
            // 
            // FilePath
            // 
            this.FilePath.ActiveLinkColor = System.Drawing.Color.Red;
            this.FilePath.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.FilePath.Name = "FilePath";
            this.FilePath.Size = new System.Drawing.Size(116, 22);
            this.FilePath.Text = "Path: No File Loaded";
            // 
            // ColumnReorder
            // 
            this.ColumnReorder.Name = "ColumnReorder";
            this.ColumnReorder.Size = new System.Drawing.Size(152, 22);
            this.ColumnReorder.Text = "Reorder";
            this.ColumnReorder.Click += new System.EventHandler(this.ColumnReorder_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.Tables);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.MainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenu;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private MenuStrip MainMenu;
        private TabControl Tables;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem OpenFile;
        private ToolStripMenuItem SaveFile;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem CloseFile;
        private ToolStrip toolStrip1;
        private ToolStripLabel Status;
        private ToolStripLabel RowCount;
        private ToolStripLabel ColumnCount;
        private ToolStripLabel FilePath;
        private ToolStripMenuItem CopyAndPaste;
        private ToolStripMenuItem RestFilter;
        private ToolStripMenuItem ClipboardCopy;
        private ToolStripMenuItem CopyRows;
        private ToolStripMenuItem PasteRows;
        private ToolStripMenuItem Tools;
        private ToolStripMenuItem ColumnMassEditor;
        private ToolStripMenuItem Replace;
        private ToolStripMenuItem Filter;
        private ToolStripMenuItem ColumnReorder;
    }
}
