using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Shine_Tables
{
    public partial class Reorder : Form
    {
        // -> Member Variables <- //
        private DataTable Table;

        public Reorder(string TableName, DataTable Table)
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

            // Collect The Rows, Then Pick The Key: Numbers When Every Value Is A Whole Number, Else Text
            int Index = Table.Columns.IndexOf((string)Columns.SelectedItem);
            List<object[]> Items = Table.Rows.Cast<DataRow>().Select(Row => Row.ItemArray).ToList();
            Func<object[], IComparable> Key = Item => Item[Index] as string;
            if (Items.All(Item => long.TryParse(Item[Index] as string, out _)))
            {
                Key = Item => long.Parse((string)Item[Index]);
            }

            // Put The Table's Own Rows In That Order, So The Grid And Save Follow It
            List<object[]> Ordered = (Descending.Checked ? Items.OrderByDescending(Key) : Items.OrderBy(Key)).ToList();
            for (int Position = 0; Position < Ordered.Count; Position++)
            {
                Table.Rows[Position].ItemArray = Ordered[Position];
            }
            Close();
        }
    }
}
