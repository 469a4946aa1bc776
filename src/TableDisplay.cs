/*
 * Drives a supplied ListView as a headerless, read-only striped table filled from string arrays.
 * It shows one bold header row, then data rows whose back and font colours cycle through paired
 * arrays. The header, data and colour-setting methods share a running colour index, so inserting a
 * header or new colours restarts the stripes. Most failures are caught and ignored, leaving the
 * table as it was.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TSxpress
{
    public class TableDisplay
    {
        private ListView tableListView = null;
        private Color[] arrRowColours = { Color.White, Color.FromArgb(224, 224, 224) };
        private Color[] arrFontColours = { Color.Black, Color.Black };
        /// <summary>
        /// Index of the colour pair used by the last row added; each data row steps it forward and
        /// wraps it to zero.
        /// </summary>
        private int lastRowColorIndex = 0;

        public TableDisplay(ListView suppliedListView)
        {
            try
            {
                tableListView = suppliedListView;
                tableListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(tableListView_ItemSelectionChanged);
                tableListView.GotFocus += new EventHandler(tableListView_GotFocus);
                tableListView.HeaderStyle = ColumnHeaderStyle.None;
                // Starting at the last index makes the first data row wrap round to colour pair
                // zero.
                lastRowColorIndex = arrRowColours.Length - 1;                
            }
            catch
            {
                MessageBox.Show("ERROR: Something has gone wrong, error code: 100016.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public int getColumnHeaderCount()
        {
            return tableListView.Columns.Count;
        }

        public int getDataRowCount()
        {
            return tableListView.Items.Count;
        }

        /// <summary>
        /// With scaling on, the caller's array is multiplied in place before the count check, e.g.
        /// 100 at a scale factor of 1.5 becomes 150. Widths are applied only when their count
        /// equals the column count.
        /// </summary>
        public void setColumnWidths(double[] newWidths, bool shouldCalculateDPI, Form parentForm)
        {
            try
            {
                if (shouldCalculateDPI==true)
                {
                    double curScaleFactor = GlobalFunctions.getWindowsScaleFactor(parentForm);

                    for (int i = 0; i < newWidths.Length; i++)
                    {
                        newWidths[i] = newWidths[i] * curScaleFactor;
                    }
                }

                if(newWidths.Length == tableListView.Columns.Count)
                {
                    for (int i = 0; i < newWidths.Length; i++)
                    {
                        tableListView.Columns[i].Width = Convert.ToInt32(newWidths[i]);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Both arrays are kept by reference and must be the same length, otherwise nothing
        /// changes; the index reset makes the next data row use pair zero.
        /// </summary>
        public void setRowColours(Color[] newColours, Color[] fontColours)
        {
            try
            {
                if(newColours.Length == fontColours.Length)
                {
                    arrRowColours = newColours;
                    arrFontColours = fontColours;
                    lastRowColorIndex = arrRowColours.Length - 1;
                }
            }
            catch { }
        }

        public void clearAllData()
        {
            try
            {
                tableListView.Items.Clear();
            }
            catch { }
        }

        /// <summary>
        /// Replaces all rows with one bold row in colour pair zero, so the next data row gets pair
        /// one; with the default two colours that is the grey stripe.
        /// </summary>
        public void insertNewHeaderRow(string[] values)
        {
            try
            {
                if (values.Length == tableListView.Columns.Count)
                {
                    clearAllData();
                    string[] newValues = values;
                    ListViewItem newRow = new ListViewItem(newValues);
                    newRow.Font = new Font(tableListView.Font, FontStyle.Bold);
                    newRow.BackColor = arrRowColours[0];
                    newRow.ForeColor = arrFontColours[0];
                    tableListView.Items.Add(newRow);
                    lastRowColorIndex = 0;
                }
            }
            catch { }
        }

        public void insertNewDataRow(string[] values)
        {            
            try
            {
                if (values.Length == tableListView.Columns.Count)
                {
                    // Steps and wraps the colour index, e.g. with two pairs: 0, 1, 0, 1.
                    lastRowColorIndex++;
                    if (lastRowColorIndex > arrRowColours.Length - 1) { lastRowColorIndex = 0; }

                    ListViewItem newRow = new ListViewItem(values);
                    newRow.BackColor = arrRowColours[lastRowColorIndex];
                    newRow.ForeColor = arrFontColours[lastRowColorIndex];
                    tableListView.Items.Add(newRow);
                }
            }
            catch { }
        }

        /// <summary>
        /// Changes only the text of an existing row and keeps its colours; a bad index or value
        /// count leaves the row as it was.
        /// </summary>
        public void updateDataRow(string[] values, int rowIndex)
        {
            try
            {
                if (rowIndex >= 0 && rowIndex < tableListView.Items.Count)
                {
                    if (values.Length == tableListView.Items[rowIndex].SubItems.Count)
                    {
                        for (int i = 0; i < values.Length; i++)
                        {
                            tableListView.Items[rowIndex].SubItems[i].Text = values[i];
                        }
                    }
                }
            }
            catch { }
        }

        private void tableListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                // Clearing any selection at once keeps the rows from ever showing as selected.
                if (e.IsSelected == true)
                {
                    e.Item.Selected = false;
                    e.Item.Focused = false;
                }
            }
            catch { }
        }

        private void tableListView_GotFocus(object sender, EventArgs e)
        {
            // Sending focus to the parent keeps the list view from holding focus.
            try { tableListView.Parent.Focus(); }
            catch { }
        }
    }
}
