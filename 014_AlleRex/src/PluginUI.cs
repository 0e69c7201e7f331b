using System;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Dialog;

namespace AlleRex
{
    /// <summary>
    /// The RennoLin plug-in dialog: a control for each StructuresField of UIData, labelled with
    /// its attribute name (a list where the field is an index, its items in the order that UIData
    /// reads them), the pictures of the resources, and OK, Apply and Cancel.
    /// </summary>
    public class PluginUI : PluginFormBase
    {
        public PluginUI()
        {
            Text = "RennoLin";
            Icon = Properties.Resources.ts;
            AddTextBox("RebarOffsetFromTop");
            AddTextBox("RebarHeight");
            AddTextBox("LeftCoverThickness");
            AddTextBox("RightCoverThickness");
            AddTextBox("PercentOfElemWeight");
            AddList("LoopDimensionsType", "Automatic", "Custom");
            AddList("LoopType", "SC", "SCR");
            AddList("LoopSize", "12", "16L", "16 (SCR 20L)", "20L (SCR 25LX)", "20", "25LX", "25L", "25", "32L", "32");
            AddList("LiftingAngle", "0", "30");
            AddTextBox("ProductDescription");
            AddTextBox("ProductCode");
            AddTextBox("Finish");
            AddTextBox("StartNumber");
            AddPictures(Properties.Resources.IxnovanCopyright, Properties.Resources.RennoLin_LiftingAngle0, Properties.Resources.RennoLin_LiftingAngle30, Properties.Resources.RennoLin_PickingOrder, Properties.Resources.RennoLin_PickingOrder1, Properties.Resources.RennoLin_RebarSideView, Properties.Resources.RennoLin_WallSideView);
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

        private void AddPictures(params Image[] images)
        {
            foreach (Image image in images)
            {
                if (next.X + image.Width > 3 * ColumnWidth)
                    next = new Point(8, next.Y + image.Height + 8);
                Controls.Add(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.AutoSize, BorderStyle = BorderStyle.FixedSingle, Location = next });
                next.X += image.Width + 8;
            }
            next = new Point(8, next.Y + images[0].Height + 8);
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
