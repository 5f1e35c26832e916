/*
 * Static helpers that set colours and grid behaviour on controls they are handed. A window calls
 * them from its constructor once its controls exist.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Code.style
{
    /// <summary>
    /// The add-in's look, given to each window's controls after InitializeComponent.
    /// </summary>
    public class changer
    {
        public static void buttonBlue(Button b)
        {
            b.FlatStyle = FlatStyle.Flat;
            b.BackColor = Color.FromArgb(0x1f, 0x5f, 0xa8);
            b.ForeColor = Color.White;
        }

        public static void button(Button b)
        {
            b.FlatStyle = FlatStyle.Flat;
            b.BackColor = Color.FromArgb(0xcc, 0x4e, 0);
            b.ForeColor = Color.White;
        }

        public static void labelchanger(Control control)
        {
            // Recurses into every child, so labels nested in panels or group boxes also get a
            // transparent background.
            foreach (Control item in control.Controls)
            {
                if (item is Label) item.BackColor = Color.Transparent;
                labelchanger(item);
            }
        }

        public static void dataGridView(DataGridView grid)
        {
            grid.BackgroundColor = Color.White;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            // The grid is read-only with one whole row selected at a time. Callers rely on this
            // when they read CurrentRow.DataBoundItem as a single record.
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
        }
    }
}
