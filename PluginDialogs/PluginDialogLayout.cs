using System;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Dialog;

namespace PluginDialogs
{
    /// <summary>
    /// The layout that the suite's plug-in dialogs share (compiled into each dialog's assembly):
    /// fields in columns of 20, each labelled with its attribute name and bound to it, the pictures
    /// in rows below them, and OK, Apply and Cancel.
    /// </summary>
    public abstract class PluginDialogLayout : PluginFormBase
    {
        private const int RowsPerColumn = 20, RowHeight = 26, ColumnWidth = 290;
        private int fieldCount;
        private Point next;

        protected void AddField(string attributeName, Control control)
        {
            // Fields fill down, then across: field 25 is column 1, row 5, at (298, 138).
            Point place = new Point(fieldCount / RowsPerColumn * ColumnWidth + 8, fieldCount % RowsPerColumn * RowHeight + 8);
            Controls.Add(new Label { Text = attributeName, AutoSize = true, Location = new Point(place.X, place.Y + 3) });
            // Controls start 135 to the right of the label and are 140 wide, so they end 275 into
            // the 290 column.
            control.SetBounds(place.X + 135, place.Y, 140, control.Height);
            Controls.Add(control);
            SetAttributeName(control, attributeName);
            fieldCount++;
            // next.Y keeps the bottom of the lowest row so far. It is 536 once a column is full,
            // however many columns follow.
            next = new Point(8, Math.Max(next.Y, place.Y + RowHeight + 8));
        }

        protected void AddTextBox(string attributeName)
        {
            AddField(attributeName, new TextBox());
        }

        protected void AddList(string attributeName, params string[] items)
        {
            ComboBox list = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            list.Items.AddRange(items);
            AddField(attributeName, list);
        }

        protected void AddPictures(params Image[] images)
        {
            foreach (Image image in images)
            {
                if (next.X + image.Width > 3 * ColumnWidth)
                    next = new Point(8, next.Y + image.Height + 8);
                Controls.Add(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.AutoSize, BorderStyle = BorderStyle.FixedSingle, Location = next });
                next.X += image.Width + 8;
            }
            // At least one image is needed; an empty call throws on images[0].
            next = new Point(8, next.Y + images[0].Height + 8);
        }

        protected void AddButtons()
        {
            Button ok = new Button { Text = "OK", Location = next }, apply = new Button { Text = "Apply", Location = new Point(next.X + 85, next.Y) }, cancel = new Button { Text = "Cancel", Location = new Point(next.X + 170, next.Y) };
            // OK applies the values before closing; Cancel closes without Apply.
            ok.Click += delegate { Apply(); Close(); };
            apply.Click += delegate { Apply(); };
            cancel.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { ok, apply, cancel });
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
