using System.Windows.Forms;
using Tekla.Structures.Dialog;

namespace LanneRex
{
    /// <summary>
    /// The RaltetixAN plug-in dialog: a control for each StructuresField of UIData, labelled with
    /// its attribute name (a list where the field is an index, its items in the order that UIData
    /// reads them), and OK, Apply and Cancel.
    /// </summary>
    public class LanneRex : PluginFormBase
    {
        public LanneRex()
        {
            Text = "RaltetixAN";
            AddTextBox("AnchorName");
            AddTextBox("AnchorAttrFile");
            AddList("ConcreteStrength", "20", "30");
            AddTextBox("RebarPrefix");
            AddTextBox("RebarStartNumber");
            AddTextBox("RebarClass");
            AddTextBox("PercentOfElemWeight");
            AddButtons();
        }

        #region Layout
        private const int RowsPerColumn = 12;
        private readonly FlowLayoutPanel fields = new FlowLayoutPanel { AutoSize = true };

        private void AddField(string attributeName, Control control)
        {
            if (fields.Controls.Count == 0 || fields.Controls[fields.Controls.Count - 1].Controls.Count == 2 * RowsPerColumn)
                fields.Controls.Add(new TableLayoutPanel { ColumnCount = 2, AutoSize = true });
            Control column = fields.Controls[fields.Controls.Count - 1];
            column.Controls.Add(new Label { Text = attributeName, AutoSize = true, Anchor = AnchorStyles.Left });
            column.Controls.Add(control);
            SetAttributeName(control, attributeName);
        }

        private void AddTextBox(string attributeName)
        {
            AddField(attributeName, new TextBox { Width = 140 });
        }

        private void AddList(string attributeName, params string[] items)
        {
            ComboBox list = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
            list.Items.AddRange(items);
            AddField(attributeName, list);
        }

        private void AddButtons()
        {
            Button ok = new Button { Text = "OK" }, apply = new Button { Text = "Apply" }, cancel = new Button { Text = "Cancel" };
            ok.Click += delegate { Apply(); Close(); };
            apply.Click += delegate { Apply(); };
            cancel.Click += delegate { Close(); };
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.AddRange(new Control[] { ok, apply, cancel });
            FlowLayoutPanel dialog = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
            dialog.Controls.AddRange(new Control[] { fields, buttons });
            Controls.Add(dialog);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AcceptButton = ok;
            CancelButton = cancel;
        }
        #endregion
    }
}
