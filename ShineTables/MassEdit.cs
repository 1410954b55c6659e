using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace Shine_Tables
{
    public partial class MassEdit : Form
    {
        // -> Member Variables <- //
        private DataTable Table;

        public MassEdit(string TableName, DataTable Table)
        {
            InitializeComponent();

            this.Text = TableName;
            this.Table = Table;
            foreach (DataColumn Column in Table.Columns)
            {
                Columns.Items.Add(Column.ColumnName);
            }
        }

        private void Apply_Click(object Sender, EventArgs Args)
        {
            // Check If A Column Is Picked
            if (Columns.SelectedItem == null)
            {
                return;
            }

            // Set The Value In Every Row The Grid Shows. The rows are listed first, since a
            // filter or sort on this column would move them while they change.
            foreach (DataRow Row in Table.DefaultView.Cast<DataRowView>().Select(View => View.Row).ToList())
            {
                Row[(string)Columns.SelectedItem] = Value.Text;
            }
        }
    }
}
