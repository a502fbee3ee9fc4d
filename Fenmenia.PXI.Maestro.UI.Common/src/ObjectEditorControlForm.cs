using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Dialog used by ObjectEditor and ResultObjectEditor: a heading, a property grid showing the
    /// value and OK and Cancel buttons. The grid edits the value it is given, which the editors
    /// pass as a clone.
    /// </summary>
    public class ObjectEditorControlForm : Form
    {
        private Label headingLabel;
        private PropertyGrid propertyGrid;
        private Button okButton;
        private Button cancelButton;

        public ObjectEditorControlForm(string name, object value)
        {
            headingLabel = new Label();
            headingLabel.Dock = DockStyle.Top;
            headingLabel.Height = 24;
            headingLabel.TextAlign = ContentAlignment.MiddleLeft;
            headingLabel.Font = new Font(headingLabel.Font, FontStyle.Bold);

            propertyGrid = new PropertyGrid();
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.SelectedObject = value;

            okButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            okButton.Location = new Point(220, 8);

            cancelButton = new Button();
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            cancelButton.Location = new Point(305, 8);

            Panel buttonPanel = new Panel();
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Size = new Size(390, 40);
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Controls.Add(cancelButton);

            ClientSize = new Size(390, 400);
            Controls.Add(propertyGrid);
            Controls.Add(headingLabel);
            Controls.Add(buttonPanel);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            Title = name;
            HeadingLabel = name;
        }

        /// <summary>
        /// The value shown in the grid, with the edits made in it.
        /// </summary>
        public object Value
        {
            get
            {
                return propertyGrid.SelectedObject;
            }
        }

        /// <summary>
        /// The caption of the form.
        /// </summary>
        public string Title
        {
            set
            {
                Text = value;
            }
        }

        /// <summary>
        /// The heading shown above the grid.
        /// </summary>
        public string HeadingLabel
        {
            set
            {
                headingLabel.Text = value;
            }
        }
    }
}
