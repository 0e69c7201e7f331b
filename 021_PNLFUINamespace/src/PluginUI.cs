using System;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Dialog;

namespace PNLF_UI_Namespace
{
    /// <summary>
    /// The PNLF plug-in dialog: a control for each StructuresField of UIData, labelled with
    /// its attribute name (a list where the field is an index, its items in the order that UIData
    /// reads them), and OK, Apply and Cancel.
    /// </summary>
    public class PluginUI : PluginFormBase
    {
        public PluginUI()
        {
            Text = "PNLF";
            AddTextBox("RebarOffsetFromTop");
            AddTextBox("PercentOfElemWeight");
            AddTextBox("DimBeforeBend");
            AddList("LoopDimensionsType", "Automatic", "Custom");
            AddList("LoopType", "PNLF1", "PNLF2", "PNLF3", "PNLF4", "PNLF5", "PNLF6");
            AddList("SpreadAngle", "0", "45", "60", "90", "120");
            AddList("CreateBending", "No", "Yes");
            AddTextBox("ProductDescription");
            AddTextBox("ProductCode");
            AddTextBox("Finish");
            AddTextBox("StartNumber");
            AddButtons();
        }

        #region Layout
        private const int RowsPerColumn = 20, RowHeight = 26, ColumnWidth = 290;
        private int fieldCount;
        private Point next;

        private void AddField(string attributeName, Control control)
        {
            Point place = new Point(fieldCount / RowsPerColumn * ColumnWidth + 8, fieldCount % RowsPerColumn * RowHeight + 8);
            Controls.Add(new Label { Text = attributeName, AutoSize = true, Location = new Point(place.X, place.Y + 3) });
            control.SetBounds(place.X + 135, place.Y, 140, control.Height);
            Controls.Add(control);
            SetAttributeName(control, attributeName);
            fieldCount++;
            next = new Point(8, Math.Max(next.Y, place.Y + RowHeight + 8));
        }

        private void AddTextBox(string attributeName)
        {
            AddField(attributeName, new TextBox());
        }

        private void AddList(string attributeName, params string[] items)
        {
            ComboBox list = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            list.Items.AddRange(items);
            AddField(attributeName, list);
        }

        private void AddButtons()
        {
            Button ok = new Button { Text = "OK", Location = next }, apply = new Button { Text = "Apply", Location = new Point(next.X + 85, next.Y) }, cancel = new Button { Text = "Cancel", Location = new Point(next.X + 170, next.Y) };
            ok.Click += delegate { Apply(); Close(); };
            apply.Click += delegate { Apply(); };
            cancel.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { ok, apply, cancel });
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AcceptButton = ok;
            CancelButton = cancel;
        }
        #endregion
    }
}
