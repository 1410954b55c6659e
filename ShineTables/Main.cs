using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

using Shine_Tables.Lib;

namespace Shine_Tables
{
    public partial class Main : Form
    {
        // -> Member Variables <- //
        private bool IsArgumentStatup = false;
        private bool IsClosing = false;

        private List<MassEdit> OpenMassEditors = new List<MassEdit>();
        private List<Replace> OpenReplacers = new List<Replace>();

        private List<DataGridView> LoadedGrids;
        private ShineTable OpenTable;

        public Main()
        {
            InitializeComponent();

            this.Text = Properties.Settings.Default.Name;
        }

        private void Main_Load(object Sender, EventArgs Args)
        {
            // Attempt To Open Arguments Path In The Startup
            if (Environment.GetCommandLineArgs().Length > 1)
            {
                // Element 0 of the command-line array is the program path, so element 1 is the
                // first argument passed to it.
                IsArgumentStatup = true;
                OpenPath(Environment.GetCommandLineArgs()[1]);
            }
        }

        private void Main_FormClosing(object Sender, FormClosingEventArgs Args)
        {
            // Attempt To Save Before Quiting
            if (OpenTable == null)
            {
                // Environment.Exit ends the process here, so the save prompt below is reached only
                // when a file is open.
                Environment.Exit(0);
            }

            // Choosing no lets the form close without saving.
            bool IsSaveUserPick = Program.Question("Would You Like To Save {0} Before Quitting?", Path.GetFileName(OpenTable.FilePath));
            if (IsSaveUserPick == true)
            {
                OpenTable.Save(OpenTable.FilePath);
            }
        }

        #region StatusBarFunctions
        // -> Status Bar Functions <- //
        private void SetStatus(Color TextColor, string Message, params object[] Args)
        {
            // The message is a composite format string. Values that may contain braces, such as
            // file names, must be passed in Args, not joined into Message.
            string Log = string.Format(Message, Args);
            Status.Text = Log;
            Status.ForeColor = TextColor;
        }

        private void SetRowAmount(int Amount) => RowCount.Text = string.Format("Rows: {0}", Amount);
        private void SetColumnAmount(int Amount) => ColumnCount.Text = string.Format("Columns: {0}", Amount);
        private void SetFilePath(string Path) => FilePath.Text = string.Format("Path: {0}", Path);
        #endregion

        #region GridViewFunctions
        // -> GridView Functions <- //
        private void CurrentTableView_UserDeletedRow(object Sender, DataGridViewRowEventArgs Args)
        {
            // Get The Active Table
            DataGridView ActiveTable = GetActiveTable();
            // The grid keeps a blank new-row placeholder at the bottom, so one is taken off the
            // count. For example, 10 data rows show as 11 grid rows and "Rows: 10".
            SetRowAmount(ActiveTable.Rows.Count - 1);
        }

        private void CurrentTableView_UserAddedRow(object Sender, DataGridViewRowEventArgs Args)
        {
            // Get The Active Table
            DataGridView ActiveTable = GetActiveTable();
            SetRowAmount(ActiveTable.Rows.Count - 1);
        }

        private void CurrentTableView_CellEndEdit(object Sender, DataGridViewCellEventArgs Args)
        {
            // Commit The Edited Row At Once. Under Mono the grid otherwise cancels a row typed into
            // its new-row line when the next one starts, and fails on the row it removed.
            DataGridView ActiveTable = (DataGridView)Sender;
            ActiveTable.BindingContext[ActiveTable.DataSource].EndCurrentEdit();
            SetRowAmount(ActiveTable.Rows.Count - 1);
        }

        private void CurrentTableView_CellBeginEdit(object Sender, DataGridViewCellCancelEventArgs Args)
        {
            // Mono's grid starts an edit on Ctrl+C/Ctrl+V before KeyDown runs, so no edit starts while Ctrl is held
            Args.Cancel = (ModifierKeys & Keys.Control) == Keys.Control;
        }

        /// <summary>
        /// The row list is sorted ascending, so the first and last entries give the lowest and
        /// highest selected index.
        /// </summary>
        private void CurrentTableView_TabIndexChanged(object Sender, EventArgs Args)
        {
            // Get The Active Table
            DataGridView ActiveTable = GetActiveTable();

            // Get The Selected Row Index Amounts, Sorted
            List<DataGridViewRow> Rows = Enumerable.OrderBy(ActiveTable.SelectedRows.Cast<DataGridViewRow>(), Index => Index.Index).ToList();

            // If There Is More Than 1 Row Selected, Show The Range...
            if (ActiveTable.SelectedRows.Count == 1)
            {
                // We Only Have 1 Row Selected...
                SetStatus(Color.Green, "Row {0}/{1} Selected!", Rows[0].Index, ActiveTable.Rows.Count);
            }
            else
            {
                // Save The Starting/Ending Index... ({StartIndex} -> {EndingIndex} {TotalRowsInTable})
                int StartIndex = Rows[0].Index;
                int EndIndex = Rows[Rows.Count - 1].Index;
                SetStatus(Color.Green, "Row Range {0}->{1}/{2} Selected!", StartIndex, EndIndex, ActiveTable.Rows.Count);
            }
        }
        #endregion

        #region FileMenuFunctions
        // -> File Menu Functions <- //
        private void OpenFile_Click(object Sender, EventArgs Args)
        {
            // If A File Is Already Open, Ask If User Wants To Save First..
            if (OpenTable != null)
            {
                // The save prompt comes before the picker, so the current file is saved even if
                // the user then cancels.
                bool IsSaveUserPick = Program.Question("Would You Like To Save {0} Before Opening Another File?", Path.GetFileName(OpenTable.FilePath));
                if (IsSaveUserPick == true)
                {
                    OpenTable.Save(OpenTable.FilePath);
                }
            }

            // Set Filter Types, Pick The File
            OpenFileDialog PathPicker = new OpenFileDialog() { Filter = "Text File|*.txt" };
            PathPicker.ShowDialog();
            // FileName stays empty when the dialog is cancelled, so nothing is opened.
            if (PathPicker.FileName != string.Empty)
            {
                OpenPath(PathPicker.FileName);
            }
        }

        private void SaveFile_Click(object Sender, EventArgs Args)
        {
            // Check If Table Is Opened
            if (OpenTable == null)
            {
                // With no file open, Save does nothing and leaves the status unchanged.
                return;
            }

            // Save File
            try
            {
                OpenTable.Save(OpenTable.FilePath);
                SetStatus(Color.Green, "Saved {0} Successfully!", Path.GetFileName(OpenTable.FilePath));
            }
            catch
            {
                // Any exception from Save is reported in the status bar instead of being raised.
                SetStatus(Color.Red, "Could Not Save File {0}!", Path.GetFileName(OpenTable.FilePath));
            }
        }

        private void RestFilter_Click(object Sender, EventArgs Args) => RestTableFilter(null, null);

        private void CloseFile_Click(object Sender, EventArgs Args)
        {
            // Check If Table Is Opened
            if (OpenTable == null)
            {
                return;
            }

            // Ask If Wants To Save
            bool IsSaveUserPick = Program.Question("Would You Like To Save {0} Before Closing It?", Path.GetFileName(OpenTable.FilePath));
            if (IsSaveUserPick == true)
            {
                OpenTable.Save(OpenTable.FilePath);
            }

            // Close Loaded File
            IsClosing = true;
            // Clearing the tabs raises Tables_SelectedIndexChanged. The IsClosing flag stops that
            // handler from updating the status bar while no grid is left to read. Focus leaves the
            // grids first: Mono's TabControl fails when a removed tab holds the focused control.
            Tables.Focus();
            Tables.TabPages.Clear();
            IsClosing = false;
            SetStatus(Color.Green, "Closed File {0}!", Path.GetFileName(OpenTable.FilePath));
            SetRowAmount(0);
            SetColumnAmount(0);
            // OpenTable is cleared only after its file name has been used in the status message
            // above.
            OpenTable = null;
            SetFilePath("No File Loaded");
            this.Text = Properties.Settings.Default.Name;
        }
        #endregion

        #region ClipboardFunctions
        // -> Clipboard Functions <- //
        private void CopyRows_Click(object sender, EventArgs Args)
        {
            // Check If A File Is Open
            if (OpenTable == null)
            {
                SetStatus(Color.Red, "No File Open, Cannot Copy Rows!");
                return;
            }

            // Copy Selected Rows
            try
            {
                // Memory Stream Storage
                using (MemoryStream Store = new MemoryStream())
                {
                    // Collect Information
                    DataGridView ActiveTable = GetActiveTable();
                    DataTable OriginalTable = (DataTable)ActiveTable.DataSource;

                    // Check If They Have Selected Any Rows
                    if (ActiveTable.SelectedRows.Count == 0)
                    {
                        // With nothing selected, the clipboard is left unchanged and no status is
                        // shown.
                        return;
                    }

                    // Clone And Clear Table
                    DataTable FakeTable = OriginalTable.Clone();
                    // The copy is tagged with the grid name. PasteRows_Click compares this tag to
                    // the target grid's name.
                    FakeTable.TableName = ActiveTable.Name;
                    FakeTable.Rows.Clear();

                    // Add Rows Selected
                    bool IsContainingBadData = false;
                    // Rows are taken in ascending grid order, not selection order, so pasted rows
                    // keep their table order. The placeholder row has the highest index, so it is
                    // always last and the break drops only that row.
                    foreach (DataGridViewRow Row in Enumerable.OrderBy(ActiveTable.SelectedRows.Cast<DataGridViewRow>(), Index => Index.Index))
                    {
                        // If This Is The New Data Row, Leave The Loop...
                        if (Row.IsNewRow == true)
                        {
                            // This flag makes the reported count one lower than the selection,
                            // because the placeholder row is not copied.
                            IsContainingBadData = true;
                            break;
                        }
                        FakeTable.ImportRow(((DataRowView)Row.DataBoundItem).Row);
                    }

                    // Serialize Data Into Memory Stream
                    XmlSerializer Serializer = new XmlSerializer(typeof(DataTable));
                    // The bytes are stored as XML from XmlSerializer. PasteRows_Click reads them
                    // back with the same serializer type.
                    Serializer.Serialize(Store, FakeTable);

                    // Move To Clipboard
                    System.Windows.Forms.Clipboard.SetData("ShineTableRowCopy", Store.ToArray());

                    // If We Have Bad Data, Copy One Less...
                    if (IsContainingBadData == true)
                    {
                        SetStatus(Color.Green, "Copyed {0} Rows To Clipboard!", ActiveTable.SelectedRows.Count - 1);
                    }
                    else
                    {
                        SetStatus(Color.Green, "Copyed {0} Rows To Clipboard!", ActiveTable.SelectedRows.Count);
                    }
                }
            }
            catch
            {
                SetStatus(Color.Red, "Could Not Copy Rows To Clipboard!");
            }
        }

        private void PasteRows_Click(object Sender, EventArgs Args)
        {
            // Check If A File Is Open
            if (OpenTable == null)
            {
                SetStatus(Color.Red, "No File Open, Cannot Paste Rows!");
                return;
            }

            // Check If Valid Data Is Into The Clipboard
            if (System.Windows.Forms.Clipboard.ContainsData("ShineTableRowCopy"))
            {
                byte[] ClipboardBuffer;
                // ContainsData can be true while GetData returns null, so the buffer is checked
                // before it is read.
                if ((ClipboardBuffer = (byte[])Clipboard.GetData("ShineTableRowCopy")) != null)
                {
                    // Memory Stream Storage
                    using (MemoryStream Store = new MemoryStream(ClipboardBuffer))
                    {
                        try
                        {
                            // Collect Information
                            DataGridView ActiveTable = GetActiveTable();
                            XmlSerializer Serializer = new XmlSerializer(typeof(DataTable));
                            // The rows come back as a detached DataTable. ImportRow then copies
                            // each row into the grid's own table.
                            DataTable Serialized = (DataTable)Serializer.Deserialize(Store);

                            // Check If The Table Name Matches, Else Check If The Columns Match
                            if (Serialized.TableName != ActiveTable.Name && Serialized.Columns.Count != ActiveTable.Columns.Count)
                            {
                                SetStatus(Color.Red, "Cannot Paste Rows -> {0}, Because The Columns Are Different -> {1}!", ActiveTable.Name, Serialized.TableName);
                                return;
                            }

                            // Now That The Table Name Or Column... Has Been Checked, We Can Proceed...
                            foreach (DataRow Row in Serialized.Rows)
                            {
                                ((DataTable)ActiveTable.DataSource).ImportRow(Row);
                            }
                            SetStatus(Color.Green, "Imported {0} Rows -> {1}!", Serialized.Rows.Count, ActiveTable.Name);
                        }
                        catch
                        {
                            // Any failure to read or import the clipboard contents ends up here.
                            SetStatus(Color.Red, "Could Not Import Rows!");
                        }

                        // Set Row Status
                        SetRowAmount(GetActiveTable().Rows.Count - 1);
                    }
                }
                else
                {
                    SetStatus(Color.Red, "Clipboard Data Invalid!");
                }
            }
            else
            {
                SetStatus(Color.Red, "Invalid Clipboard!");
            }
        }

        #endregion

        #region InLineFunctions
        // -> InLine Functions <- //
        private void CopyAndPaste_Click(object Sender, EventArgs Args)
        {
            // Check If A File Is Open
            if (OpenTable == null)
            {
                SetStatus(Color.Red, "No File Open, Cannot Copy + Paste Rows!");
                return;
            }

            // Collect Information
            DataGridView ActiveTable = GetActiveTable();
            // Rows are read in ascending index order and each copy is appended at the end. The
            // indices still to be read therefore stay pointing at the original rows.
            foreach (DataGridViewRow Row in Enumerable.OrderBy(ActiveTable.SelectedRows.Cast<DataGridViewRow>(), RowIndex => RowIndex.Index))
            {
                try
                {
                    DataTable Data = (DataTable)ActiveTable.DataSource;
                    // Any row that cannot be imported, such as the placeholder, is skipped without
                    // stopping the rest.
                    Data.ImportRow(((DataRowView)Row.DataBoundItem).Row);
                }
                catch { }
            }

            // Finished
            SetStatus(Color.Green, "{0} Rows Copy + Pasted!", ActiveTable.SelectedRows.Count);
            SetRowAmount(ActiveTable.Rows.Count - 1);
        }
        #endregion

        #region ToolsFunctions
        // -> Tools Functions <- //
        private void ColumnMassEdit_Click(object Sender, EventArgs Args)
        {
            // Check If A File Is Open
            if (OpenTable == null)
            {
                SetStatus(Color.Red, "No File Open, Cannot Start Mass Editor!");
                return;
            }

            // Collect Information
            DataGridView ActiveTable = GetActiveTable();

            // Create Instance
            MassEdit ME = new MassEdit(ActiveTable.Name, (DataTable)ActiveTable.DataSource);
            // Show is non-modal, so the editor stays open beside the main window. It is tracked so
            // a tab change can close it.
            ME.Show();

            // Add Instance To Open List
            OpenMassEditors.Add(ME);
        }

        private void Replace_Click(object Sender, EventArgs Args)
        {
            // Check If A File Is Open
            if (OpenTable == null)
            {
                SetStatus(Color.Red, "No File Open, Cannot Start Replacer!");
                return;
            }

            // Collect Information
            DataGridView ActiveTable = GetActiveTable();

            // Create Instance
            Replace RPL = new Replace(ActiveTable.Name, (DataTable)ActiveTable.DataSource);
            // Replacers are tracked for the same reason: they are bound to the previously active
            // table.
            RPL.Show();

            // Add Instance To Open List
            OpenReplacers.Add(RPL);
        }

        private void Filter_Click(object Sender, EventArgs Args)
        {
            // Check If A File Is Open
            if (OpenTable == null)
            {
                SetStatus(Color.Red, "No File Open, Cannot Start Filter!");
                return;
            }

            // Collect Information
            DataGridView ActiveTable = GetActiveTable();

            // Create Instance
            Search Filter = new Search(ActiveTable.Name, (DataTable)ActiveTable.DataSource);
            // ShowDialog blocks until the filter window closes, so the status is set only after
            // that.
            Filter.ShowDialog();
            SetStatus(Color.Green, "Applyed Filter -> {0}!", ActiveTable.Name);
        }

        private void ColumnReorder_Click(object Sender, EventArgs Args)
        {
            // Check If A File Is Open
            if (OpenTable == null)
            {
                SetStatus(Color.Red, "No File Open, Cannot Start Reorder!");
                return;
            }

            // Collect Information
            DataGridView ActiveTable = GetActiveTable();

            // Create Instance
            Reorder Order = new Reorder(ActiveTable.Name, (DataTable)ActiveTable.DataSource);
            // This is modal, like the filter, so the status reflects the finished reorder.
            Order.ShowDialog();
            SetStatus(Color.Green, "Reordered Rows For Table -> {0}!", ActiveTable.Name);
        }
        #endregion

        #region TabFunctions
        // -> Tab Functions <- //
        private void Tables_SelectedIndexChanged(object Sender, EventArgs Args)
        {
            // Collect Information
            DataGridView ActiveTable = GetActiveTable();

            // Close All MassEditors First
            foreach (MassEdit Editor in OpenMassEditors)
            {
                Editor.Close();
            }

            // Remove All Replacers Second
            foreach (Replace Replacer in OpenReplacers)
            {
                Replacer.Close();
            }
            OpenMassEditors.Clear();
            OpenReplacers.Clear();

            // Set Colors
            if (IsClosing == false)
            {
                SetStatus(Color.Green, "Changed To Table {0}!", ActiveTable.Name);
                SetRowAmount(ActiveTable.Rows.Count - 1);
                SetColumnAmount(ActiveTable.Columns.Count);
            }
        }

        private void Tables_MouseUp(object Sender, MouseEventArgs Args)
        {
            if (Args.Button == MouseButtons.Right)
            {
                // find the tab which the click was in
                for (int i = 0; i < Tables.TabCount; i++)
                {
                    // Only a right-click on a tab header opens the menu. Clicks on the grid area
                    // are ignored here.
                    if (Tables.GetTabRect(i).Contains(Args.Location))
                    {
                        OnTabRightClick(new Point(Args.X, Args.Y - 20));
                    }
                }
            }
        }
        #endregion

        #region FileDragDrop
        // -> File Drag N Drop <- //
        private void Tables_DragDrop(object Sender, DragEventArgs Args)
        {
            string[] FilePath = (string[])Args.Data.GetData(DataFormats.FileDrop);
            // Only the first dropped file is opened. Any others are ignored.
            OpenPath(FilePath[0]);
        }

        /// <summary>
        /// Only a drag of files is accepted, since DragDrop reads only the file-drop format.
        /// </summary>
        private void Tables_DragOver(object Sender, DragEventArgs Args) => Args.Effect = Args.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.All : DragDropEffects.None;

        private void OpenPath(string FilePath)
        {
            try
            {
                // Open Shine Table File, The Open One Stays Until This One Is Read
                ShineTable NewTable = new ShineTable();
                NewTable.Open(FilePath);
                OpenTable = NewTable;

                // Reset The Loaded Grids
                LoadedGrids = new List<DataGridView>();
                // The title shows the settings name and the number of tables, for example "Name ::
                // Tables -> 3".
                this.Text = string.Format("{0} :: Tables -> {1}", Properties.Settings.Default.Name, OpenTable.Tables.Count);

                // Clear Any Previously Loaded Tabs
                IsClosing = true;
                // Clearing the old tabs and adding the first new one raise
                // Tables_SelectedIndexChanged. IsClosing keeps it from reading grids that are
                // being removed or not yet added. Focus leaves the old grids first, as in
                // CloseFile_Click.
                Tables.Focus();
                Tables.TabPages.Clear();

                // Loop All SubTables And Load Them;
                foreach (Table TableEntry in OpenTable.Tables)
                {
                    // Add Tab Page
                    Tables.TabPages.Add(TableEntry.Name, TableEntry.Name);

                    // Add Grid To Tab Page
                    DataGridView Grid = new DataGridView()
                    {
                        ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText,
                        DataSource = TableEntry.Content,
                        Name = TableEntry.Name,
                        Dock = DockStyle.Fill
                    };
                    Program.DoubleBuffered(Grid, true);
                    Grid.UserDeletedRow += CurrentTableView_UserDeletedRow;
                    Grid.KeyDown += CurrentTableView_KeyDown;
                    Grid.UserAddedRow += CurrentTableView_UserAddedRow;
                    Grid.CellEndEdit += CurrentTableView_CellEndEdit;
                    Grid.CellBeginEdit += CurrentTableView_CellBeginEdit;
                    // The tab page is looked up by its key, which is the table name. With
                    // duplicate names this finds the first matching page.
                    Tables.TabPages[TableEntry.Name].Controls.Add(Grid);
                    LoadedGrids.Add(Grid);
                }
                IsClosing = false;
                SetStatus(Color.Green, "Opened {0} Successfully!", Path.GetFileName(OpenTable.FilePath));
                // The first tab is selected at this point, so the counts come from the first
                // table.
                SetRowAmount(GetActiveTable().Rows.Count - 1);
                SetColumnAmount(GetActiveTable().Columns.Count);
                SetFilePath(OpenTable.FilePath);

                // Remove Startup Flag
                IsArgumentStatup = false;
            }
            catch (Exception ex)
            {
                // Check If The File Is A Context Menu Open
                if (IsArgumentStatup == true)
                {
                    Program.Message("This File Cannot Be Read!");
                    Environment.Exit(0);
                }
                SetStatus(Color.Red, "Could Not Open {0} -> {1}!", Path.GetFileName(FilePath), ex.ToString());
            }
        }
        #endregion

        #region KeyboardFunctions
        // -> Keyboard Hooks <- //
        private void CurrentTableView_KeyDown(object Sender, KeyEventArgs Args)
        {
            // Copy
            if (Args.Control == true && Args.KeyCode == Keys.C)
            {
                // Args is passed as null; the clipboard handlers do not read it.
                CopyRows_Click(Sender, null);
            }
            else if (Args.Control == true &&  Args.KeyCode == Keys.V)
            {
                // Paste
                PasteRows_Click(Sender, null);
            }
        }
        #endregion

        #region OtherFunctions
        // -> Other Functions <- //
        private DataGridView GetActiveTable()
        {
            DataGridView CurrentTable = null;
            // This returns the last grid whose parent is the selected tab. It returns null when
            // there are no tabs or no grid is loaded.
            foreach(DataGridView Grid in LoadedGrids)
            {
                // Check If The Grids Parent Is The Currently Active -> "TabPage" Is To Be Considered, And To Be Collected...
                if (Grid.Parent != Tables.SelectedTab)
                {
                    continue;
                }
                CurrentTable = Grid;
            }
            return CurrentTable;
        }

        private void OnTabRightClick(Point MousePoint)
        {
            // Create
            ContextMenu TabMenu = new ContextMenu()
            {
                MenuItems = {
                    { "Rest Filter", RestTableFilter }
                }
            };

            // Show
            TabMenu.Show(this.GetActiveTable(), MousePoint);
        }

        private void RestTableFilter(object Sender, EventArgs Args)
        {
            // Check If Table Is Opened
            if (OpenTable == null)
            {
                SetStatus(Color.Red, "No File Open, Cannot Rest Filter!");
                return;
            }

            // Rest
            DataGridView ActiveTable = GetActiveTable();
            ((DataTable)ActiveTable.DataSource).DefaultView.RowFilter = null;
            SetStatus(Color.Green, "Filter For Table -> {0} Has Been Rest!", ActiveTable.Name);
        }
        #endregion
    }
}
