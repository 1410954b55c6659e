/*
 * Drives the table tool windows the way a user would, against a small three-record items table.
 * Each test opens the table, sometimes filters its default view, fills a window's controls through
 * Use, and then checks either the DataTable or the saved file. The filter on DefaultView decides
 * which rows the edit windows touch, so row visibility is part of every expectation.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Shine_Tables;
using Shine_Tables.Lib;
using Xunit;
using static ShineTables.Tests.Helpers;

namespace ShineTables.Tests
{
    public class ToolsTests
    {
        /// <summary>
        /// Records come in the order 10, 9, 100 and include a quote and the shared prefix Iron,
        /// which the filter, replace and reorder tests depend on.
        /// </summary>
        const string Items = "#Table\tItems\n#ColumnType\tINDEX\tSTRING[32]\tDWRD\n#ColumnName\tID\tName\tPrice\n" +
            "#Record\t10\tIron Sword\t100\n#Record\t9\tO'Neil's Shield\t20\n#Record\t100\tIron Bow\t30\n#END\n";

        static ShineTable Opened()
        {
            ShineTable File = new ShineTable();
            File.Open(TableFile("items.txt", Items));
            return File;
        }

        // Picks the column, fills the boxes and presses the window's button, as a user would
        static T Use<T>(T Window, string Column, string Button, params (string Box, string Text)[] Boxes) where T : Form
        {
            // PerformClick raises Click only when the button can be selected, which needs the form
            // to be visible.
            Window.Show();
            Get<ComboBox>(Window, "Columns").SelectedItem = Column;
            foreach ((string Box, string Text) in Boxes)
            {
                Get<Control>(Window, Box).Text = Text;
            }
            Get<Button>(Window, Button).PerformClick();
            return Window;
        }

        /// <summary>
        /// The cast means every cell, even the DWRD price, is expected to be held as a string.
        /// </summary>
        static string[] Column(DataTable Table, string Name) => Table.Rows.Cast<DataRow>().Select(Row => (string)Row[Name]).ToArray();

        [Fact]
        public void MassEditSetsTheColumnInEveryShownRow()
        {
            DataTable Table = Opened().Tables[0].Content;
            // This filter shows IDs 10 and 100, so record 9 keeps its price of 20.
            Table.DefaultView.RowFilter = "Name LIKE 'Iron*'";

            MassEdit Window = Use(new MassEdit("Items", Table), "Price", "Apply", ("Value", "5"));

            Assert.Equal("Items", Window.Text);
            Assert.Equal(new[] { "5", "20", "5" }, Column(Table, "Price"));
        }

        [Fact]
        public void ReplaceChangesTheFindTextInShownRowsOnly()
        {
            DataTable Table = Opened().Tables[0].Content;
            Table.DefaultView.RowFilter = "ID <> '100'";

            Use(new Replace("Items", Table), "Name", "ReplaceText", ("Find", "Iron"), ("ReplaceWith", "Steel"));
            Assert.Equal(new[] { "Steel Sword", "O'Neil's Shield", "Iron Bow" }, Column(Table, "Name"));

            // An empty find text must leave every name unchanged.
            Use(new Replace("Items", Table), "Name", "ReplaceText", ("Find", ""), ("ReplaceWith", "X"));
            Assert.Equal(new[] { "Steel Sword", "O'Neil's Shield", "Iron Bow" }, Column(Table, "Name"));
        }

        /// <summary>
        /// O'Neil checks that the quote does not break the filter expression, and Iron* checks that
        /// the asterisk is matched as a character rather than a wildcard, so no row shows.
        /// </summary>
        [Theory]
        [InlineData("Name", "O'Neil", "9")]
        [InlineData("Name", "Iron*", "")]
        public void FilterShowsRowsContainingTheTextLiterally(string Name, string Text, string Shown)
        {
            DataTable Table = Opened().Tables[0].Content;

            Search Window = Use(new Search("Items", Table), Name, "Ok", ("Value", Text));

            Assert.Equal(Shown, string.Join(",", Table.DefaultView.Cast<DataRowView>().Select(Row => Row["ID"])));
            // Pressing Ok is expected to close and dispose the window.
            Assert.True(Window.IsDisposed);
        }

        /// <summary>
        /// ID sorts as a number, giving 9,10,100 where text order would give 10,100,9; Name sorts
        /// Iron Bow, Iron Sword, O'Neil's Shield.
        /// </summary>
        [Theory]
        [InlineData("ID", false, "9,10,100")]
        [InlineData("ID", true, "100,10,9")]
        [InlineData("Name", false, "100,10,9")]
        public void ReorderPutsTheRowsInOrderForSave(string Name, bool IsDescending, string Order)
        {
            ShineTable File = Opened();
            Reorder Window = new Reorder("Items", File.Tables[0].Content);
            Get<RadioButton>(Window, "Descending").Checked = IsDescending;

            Use(Window, Name, "Ok");
            // Save writes over the opened file, and only the ID field of each #Record line is
            // compared, in file order.
            File.Save(File.FilePath);

            string[] Records = System.IO.File.ReadAllLines(File.FilePath).Where(Line => Line.StartsWith("#Record")).ToArray();
            Assert.Equal(Order, string.Join(",", Records.Select(Line => Line.Split('\t')[1])));
        }
    }
}
