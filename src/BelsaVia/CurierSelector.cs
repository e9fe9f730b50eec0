/*
 * Builds a modal form with one button per label, laid out in a near-square grid under a header,
 * and returns the text of the clicked button. The static ShowDialog creates, shows and disposes
 * the form. Button_Click stores the choice in Tag and closes with OK, and any other way of closing
 * yields null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelsaVia
{
    public class CurierSelector : Form
    {
        private List<Button> buttons = new List<Button>();

        public CurierSelector(List<string> buttonLabels, string headerText)
        {
            CreateButtons(buttonLabels, headerText);
            this.Text = "Válassza ki a szállítót";
        }

        private void CreateButtons(List<string> buttonLabels, string headerText)
        {
            int count = buttonLabels.Count;
            int buttonWidth = 150;
            int buttonHeight = 100;
            int margin = 10;
            int labelHeight = 30;

            // Columns are the rounded-up square root of the count and rows cover the remainder: 5
            // labels give 3 columns and 2 rows, and the client area below becomes 3*160+10 = 490
            // wide and 2*110+10+30+10 = 260 high.
            int columns = (int)Math.Ceiling(Math.Sqrt(count));
            int rows = (int)Math.Ceiling(count / (double)columns);

            // Create a label for the header text
            Label headerLabel = new Label
            {
                Text = headerText,
                Size = new System.Drawing.Size(this.ClientSize.Width, labelHeight),
                Location = new System.Drawing.Point(margin, margin),
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };
            // The header's width was read from ClientSize before the resize that follows, so it
            // takes the form's default width, not the grid's.
            Controls.Add(headerLabel);

            // Set the form size to accommodate buttons and the label
            this.ClientSize = new System.Drawing.Size(columns * (buttonWidth + margin) + margin,
                                                      rows * (buttonHeight + margin) + margin + labelHeight + margin);

            for (int i = 0; i < count; i++)
            {
                // Button i sits in column i % columns and row i / columns, below the header: with
                // 3 columns, i = 4 lands at x = 10+160 = 170, y = 10+30+110 = 150.
                Button button = new Button
                {
                    Size = new System.Drawing.Size(buttonWidth, buttonHeight),
                    Location = new System.Drawing.Point(margin + (i % columns) * (buttonWidth + margin),
                                                        margin + labelHeight + (i / columns) * (buttonHeight + margin)),
                    Text = buttonLabels.Count > i ? buttonLabels[i] : $"Button {i + 1}"
                };

                button.Click += new EventHandler(Button_Click);
                Controls.Add(button);
                buttons.Add(button);
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            Button clickedButton = sender as Button;
            if (clickedButton != null)
            {
                this.DialogResult = DialogResult.OK;
                // Tag carries the chosen label back to the static ShowDialog, which reads it after
                // the form closes.
                this.Tag = clickedButton.Text;
                this.Close();
            }
        }

        public static string ShowDialog(List<string> buttonLabels, string headerText)
        {
            using (CurierSelector form = new CurierSelector(buttonLabels, headerText))
            {
                form.StartPosition = FormStartPosition.CenterParent;
                var result = form.ShowDialog();

                if (result == DialogResult.OK)
                {
                    return form.Tag as string;
                }
                return null;
            }
        }
    }
}
