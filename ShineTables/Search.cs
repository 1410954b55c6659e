using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Shine_Tables
{
    public partial class Search : Form
    {
        // -> Member Variables <- //
        private DataTable Table;

        public Search(string TableName, DataTable Table)
        {
            InitializeComponent();

            this.Text = TableName;
            this.Table = Table;
            foreach (DataColumn Column in Table.Columns)
            {
                Columns.Items.Add(Column.ColumnName);
            }
        }

        private void Ok_Click(object Sender, EventArgs Args)
        {
            // Check If A Column Is Picked
            if (Columns.SelectedItem == null)
            {
                return;
            }

            // The text is taken literally: quotes are doubled and the LIKE wildcards and brackets
            // are each put in brackets.
            string Text = Regex.Replace(Value.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]");
            Table.DefaultView.RowFilter = string.Format("[{0}] LIKE '%{1}%'", Columns.SelectedItem, Text);
            Close();
        }
    }
}
