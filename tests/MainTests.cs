using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Shine_Tables;
using Xunit;
using static ShineTables.Tests.Helpers;

namespace ShineTables.Tests
{
    public class MainTests
    {
        // Comments, runs of tabs and a record with more fields than columns, as table files hold them
        const string Items = "; item tables\n#Table\tItems\n#ColumnType\tINDEX\tSTRING[32]\tDWRD\n#ColumnName\tID\tName\tPrice\n" +
            "#Record\t1\tSword\t100\t; the first\n#Record\t2\t\tShield\t\t20\n#Record\t3\tBow\t30\textra\n" +
            "\n#Table\tShops\n#ColumnType\tINDEX\tSTRING[32]\n#ColumnName\tShop\tOwner\n#Record\t7\tAnna\n#END\n";

        static string Label(Main Window, string Name) => Get<ToolStripLabel>(Window, Name).Text;
        static DataGridView Grid(Main Window, int Index) => (DataGridView)Get<TabControl>(Window, "Tables").TabPages[Index].Controls[0];
        static void Click(Main Window, string Item) => Get<ToolStripMenuItem>(Window, Item).PerformClick();

        // Grids bind their tables once shown. Main_Load would open the test host's own argument,
        // so it is taken off first.
        static Main Shown()
        {
            Main Window = new Main();
            Window.Load -= (System.EventHandler)System.Delegate.CreateDelegate(typeof(System.EventHandler), Window, "Main_Load");
            Window.Show();
            return Window;
        }

        static Main Opened(string Path)
        {
            Main Window = Shown();
            Call(Window, "OpenPath", Path);
            return Window;
        }

        static void Select(DataGridView Grid, params int[] Rows)
        {
            Grid.ClearSelection();
            foreach (int Row in Rows)
            {
                Grid.Rows[Row].Selected = true;
            }
        }

        [Fact]
        public void StartsWaitingForInput()
        {
            Main Window = new Main();

            Assert.Equal("Shine Tables", Window.Text);
            Assert.Equal("Waiting For User Input", Label(Window, "Status"));
            Assert.NotNull(Window.Icon);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void OpensEveryTableOfAFile(bool IsDropped)
        {
            string Path = TableFile("items.txt", Items);
            Main Window = Shown();

            if (IsDropped)
            {
                DragEventArgs Text = new DragEventArgs(new DataObject(DataFormats.Text, Path), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                Call(Window, "Tables_DragOver", Window, Text);
                Assert.Equal(DragDropEffects.None, Text.Effect);

                DragEventArgs Files = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { Path }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                Call(Window, "Tables_DragOver", Window, Files);
                Assert.Equal(DragDropEffects.All, Files.Effect);
                Call(Window, "Tables_DragDrop", Window, Files);
            }
            else
            {
                Call(Window, "OpenPath", Path);
            }

            Assert.Equal(new[] { "Items", "Shops" }, Get<TabControl>(Window, "Tables").TabPages.Cast<TabPage>().Select(Page => Page.Text));
            Assert.Equal("Shine Tables :: Tables -> 2", Window.Text);
            Assert.Equal("Opened items.txt Successfully!", Label(Window, "Status"));
            Assert.Equal(new[] { "Rows: 3", "Columns: 3", "Path: " + Path },
                new[] { Label(Window, "RowCount"), Label(Window, "ColumnCount"), Label(Window, "FilePath") });
            DataTable Table = (DataTable)Grid(Window, 0).DataSource;
            Assert.Equal(new object[] { "1", "Sword", "100" }, Table.Rows[0].ItemArray);
            Assert.Equal(new object[] { "2", "Shield", "20" }, Table.Rows[1].ItemArray);
            Assert.Equal(new object[] { "3", "Bow", "30" }, Table.Rows[2].ItemArray);
        }

        [Fact]
        public void UnreadableFileLeavesRedStatus()
        {
            Main Window = Opened(Path.Combine(Path.GetTempPath(), "missing", "items.txt"));

            Assert.StartsWith("Could Not Open items.txt", Label(Window, "Status"));
            Assert.Equal(Color.Red, Get<ToolStripLabel>(Window, "Status").ForeColor);

            // A file open before keeps its tables and grids when the next one cannot be read
            string Open = TableFile("items.txt", Items);
            Call(Window, "OpenPath", Open);
            Call(Window, "OpenPath", TableFile("bad.txt", "#Record\t1\n#END\n"));
            Assert.StartsWith("Could Not Open bad.txt", Label(Window, "Status"));
            Get<TabControl>(Window, "Tables").SelectedIndex = 1;
            Assert.Equal("Changed To Table Shops!", Label(Window, "Status"));
            Assert.Equal(Open, Get<Shine_Tables.Lib.ShineTable>(Window, "OpenTable").FilePath);
        }

        [Fact]
        public void SaveKeepsBackupAndWritesTablesBack()
        {
            string Path = TableFile("items.txt", Items);
            Main Window = Opened(Path);
            ((DataTable)Grid(Window, 1).DataSource).Rows[0][1] = "Bert";

            Click(Window, "SaveFile");

            Assert.Equal(Items, File.ReadAllText(Path + ".bak"));
            Assert.Equal("Saved items.txt Successfully!", Label(Window, "Status"));
            Main Reopened = Opened(Path);
            Assert.Equal(3, ((DataTable)Grid(Reopened, 0).DataSource).Rows.Count);
            Assert.Equal(new object[] { "7", "Bert" }, ((DataTable)Grid(Reopened, 1).DataSource).Rows[0].ItemArray);

            // Saved elsewhere, twice: the opened file stays
            Shine_Tables.Lib.ShineTable Table = Get<Shine_Tables.Lib.ShineTable>(Reopened, "OpenTable");
            Table.Save(Path + ".copy");
            Table.Save(Path + ".copy");
            Assert.Equal(File.ReadAllText(Path), File.ReadAllText(Path + ".copy"));
        }

        [Fact]
        public void SwitchingTabsReportsTheTableAndClosesEditors()
        {
            Main Window = Opened(TableFile("items.txt", Items));
            Click(Window, "ColumnMassEditor");
            MassEdit Editor = Get<System.Collections.Generic.List<MassEdit>>(Window, "OpenMassEditors")[0];

            Get<TabControl>(Window, "Tables").SelectedIndex = 1;

            Assert.Equal(new[] { "Changed To Table Shops!", "Rows: 1", "Columns: 2" },
                new[] { Label(Window, "Status"), Label(Window, "RowCount"), Label(Window, "ColumnCount") });
            Assert.True(Editor.IsDisposed);

            // Opening again from there clears the tabs while a grid on the second one has the focus
            Grid(Window, 1).Focus();
            Call(Window, "OpenPath", Get<Shine_Tables.Lib.ShineTable>(Window, "OpenTable").FilePath);
            Assert.Equal("Opened items.txt Successfully!", Label(Window, "Status"));
        }

        [Fact]
        public void CopiedRowsPasteOnlyIntoMatchingColumns()
        {
            Main Window = Opened(TableFile("items.txt", Items));
            ((DataTable)Grid(Window, 0).DataSource).DefaultView.RowFilter = "ID <> '2'";
            Select(Grid(Window, 0), 0, 1);

            Click(Window, "CopyRows");
            Click(Window, "PasteRows");

            DataTable Table = (DataTable)Grid(Window, 0).DataSource;
            Assert.Equal(new[] { "Sword", "Shield", "Bow", "Sword", "Bow" }, Table.Rows.Cast<DataRow>().Select(Row => (string)Row[1]));
            Assert.Equal("Rows: 4", Label(Window, "RowCount"));

            Get<TabControl>(Window, "Tables").SelectedIndex = 1;
            Click(Window, "PasteRows");

            Assert.Equal("Cannot Paste Rows -> Shops, Because The Columns Are Different -> Items!", Label(Window, "Status"));
            Assert.Single(((DataTable)Grid(Window, 1).DataSource).Rows);
        }

        [Fact]
        public void RowTypedIntoTheNewRowLineIsKept()
        {
            Main Window = Opened(TableFile("items.txt", Items));
            DataGridView Table = Grid(Window, 0);

            Table.CurrentCell = Table.Rows[Table.NewRowIndex].Cells[0];
            Table.BeginEdit(true);
            Table.EditingControl.Text = "4";
            Table.EndEdit();

            Assert.Equal("4", ((DataTable)Table.DataSource).Rows[3][0]);
            Assert.Equal("Rows: 4", Label(Window, "RowCount"));
        }

        [Fact]
        public void CopyAndPasteAddsSelectedRowsAtTheEnd()
        {
            Main Window = Opened(TableFile("items.txt", Items));
            ((DataTable)Grid(Window, 0).DataSource).DefaultView.RowFilter = "ID <> '1'";
            Select(Grid(Window, 0), 0, 1);

            Click(Window, "CopyAndPaste");

            DataTable Table = (DataTable)Grid(Window, 0).DataSource;
            Assert.Equal(new[] { "1", "2", "3", "2", "3" }, Table.Rows.Cast<DataRow>().Select(Row => (string)Row[0]));
        }

        [Fact]
        public void RestFilterShowsEveryRowAgain()
        {
            Main Window = Opened(TableFile("items.txt", Items));
            DataTable Table = (DataTable)Grid(Window, 0).DataSource;
            Table.DefaultView.RowFilter = "ID = '1'";

            Click(Window, "RestFilter");

            Assert.Equal(3, Table.DefaultView.Count);
            Assert.Equal("Filter For Table -> Items Has Been Rest!", Label(Window, "Status"));
        }

        [Fact]
        public void NpcFileKeepsItsOwnLayout()
        {
            string Path = TableFile("NPC.txt", "#ignore\t\\o042\n#table\tShineNPC\n#RecordIn\tShineNPC\tGuard\tRou\t100\t200\t90\t0\tNPC\tNone\n" +
                "#table\tLinkTable\n#RecordIn\tLinkTable\tGate\tRou\tEld\t10\t20\t0\t1\t99\t0\n#END\n");
            Main Window = Opened(Path);

            Assert.Equal("Shine Tables :: Tables -> 2", Window.Text);
            Assert.Equal("Guard", ((DataTable)Grid(Window, 0).DataSource).Rows[0]["NPCName"]);
            Click(Window, "SaveFile");

            string[] Lines = File.ReadAllLines(Path);
            Assert.Equal(new[] { "#ignore\t\\o042", "#exchange\t#\t\\x20", "#delimiter\t\\x20" }, Lines.Take(3));
            Assert.Contains("#RecordIn\tShineNPC\tGuard\tRou\t100\t200\t90\t0\tNPC\tNone", Lines);
            Assert.Contains("#RecordIn\tLinkTable\tGate\tRou\tEld\t10\t20\t0\t1\t99\t0", Lines);
            Assert.Equal("Eld", ((DataTable)Grid(Opened(Path), 1).DataSource).Rows[0][3]);
        }

        [Theory]
        [InlineData("CopyRows", "No File Open, Cannot Copy Rows!")]
        [InlineData("PasteRows", "No File Open, Cannot Paste Rows!")]
        [InlineData("CopyAndPaste", "No File Open, Cannot Copy + Paste Rows!")]
        [InlineData("ColumnMassEditor", "No File Open, Cannot Start Mass Editor!")]
        [InlineData("Replace", "No File Open, Cannot Start Replacer!")]
        [InlineData("Filter", "No File Open, Cannot Start Filter!")]
        [InlineData("ColumnReorder", "No File Open, Cannot Start Reorder!")]
        public void WithNoFileOpenItemsOnlyReport(string Item, string Message)
        {
            Main Window = new Main();

            Click(Window, Item);

            Assert.Equal(Message, Label(Window, "Status"));
            Assert.Equal(Color.Red, Get<ToolStripLabel>(Window, "Status").ForeColor);
        }
    }
}
