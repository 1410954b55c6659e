using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace Shine_Tables
{
    public partial class Replace : Form
    {
        // -> Member Variables <- //
        private DataTable Table;

        public Replace(string TableName, DataTable Table)
        {
            InitializeComponent();

            this.Text = TableName;
            this.Table = Table;
            foreach (DataColumn Column in Table.Columns)
            {
                Columns.Items.Add(Column.ColumnName);
            }
        }

        private void ReplaceText_Click(object Sender, EventArgs Args)
        {
            // Check If A Column Is Picked And There Is Text To Find
            if (Columns.SelectedItem == null || Find.Text == string.Empty)
            {
                return;
            }

            // Replace In Every Row The Grid Shows, Listed First As In MassEdit
            string Column = (string)Columns.SelectedItem;
            foreach (DataRow Row in Table.DefaultView.Cast<DataRowView>().Select(View => View.Row).ToList())
            {
                // Empty fields are DBNull and hold nothing to replace.
                string Text = Row[Column] as string;
                if (Text != null && Text.Contains(Find.Text))
                {
                    Row[Column] = Text.Replace(Find.Text, ReplaceWith.Text);
                }
            }
        }
    }
}
