// Stand-in for FarsiMessageBox.MsgBox, the outside library's right-to-left message box.
// Holds only what the project calls: MsgBox.ShowMessage(0, text, caption, btn1Text, btn2Text,
// btn3Text, buttons, icon, defButton, options), and its shorter forms that leave the tail out.
// The dialog is this Form, shown modally; it returns the DialogResult of the button pressed.
// A test answers it by finding it in Application.OpenForms, reading Text (caption) and the label
// "lblText", and clicking the button whose text it wants.
using System.Drawing;
using System.Windows.Forms;

namespace FarsiMessageBox
{
    public class MsgBox : Form
    {
        private readonly Label lblText;
        private readonly FlowLayoutPanel pnlButtons;

        private MsgBox(string text, string caption, string[] buttonTexts, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton, MessageBoxOptions options)
        {
            Text = caption;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 2, Dock = DockStyle.Fill };
            Image iconImage = IconOf(icon);
            if (iconImage != null)
                layout.Controls.Add(new PictureBox { Image = iconImage, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(6) }, 0, 0);
            lblText = new Label { Name = "lblText", Text = text, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(6, 10, 6, 10) };
            layout.Controls.Add(lblText, 1, 0);

            pnlButtons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight, WrapContents = false, Anchor = AnchorStyles.None };
            // The button texts name the buttons in the order of their results (Yes, No, Cancel;
            // OK, Cancel ...): callers that pass ("خیر", "بله") get "بله" on the No button and
            // go ahead on DialogResult.No.
            DialogResult[] results = ResultsOf(buttons);
            for (int i = 0; i < results.Length; i++)
            {
                int textIndex = i;
                string buttonText = textIndex < buttonTexts.Length && !string.IsNullOrEmpty(buttonTexts[textIndex]) ? buttonTexts[textIndex] : results[i].ToString();
                pnlButtons.Controls.Add(new Button { Text = buttonText, DialogResult = results[i], AutoSize = true, MinimumSize = new Size(75, 0) });
            }
            layout.Controls.Add(pnlButtons, 0, 1);
            layout.SetColumnSpan(pnlButtons, 2);
            Controls.Add(layout);

            int defaultIndex = defButton == MessageBoxDefaultButton.Button3 ? 2 : defButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
            if (defaultIndex >= results.Length) defaultIndex = 0;
            Button defaultButton = (Button)pnlButtons.Controls[defaultIndex];
            AcceptButton = defaultButton;
            ActiveControl = defaultButton;
            int cancelIndex = results.Length == 1 ? 0 : System.Array.IndexOf(results, DialogResult.Cancel);
            if (cancelIndex >= 0)
                CancelButton = (Button)pnlButtons.Controls[cancelIndex];
        }

        public static DialogResult ShowMessage(int type, string text, string caption = "", string btn1Text = "", string btn2Text = "", string btn3Text = "",
            MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None,
            MessageBoxDefaultButton defButton = MessageBoxDefaultButton.Button1, MessageBoxOptions options = MessageBoxOptions.RightAlign)
        {
            using (var box = new MsgBox(text, caption, new[] { btn1Text, btn2Text, btn3Text }, buttons, icon, defButton, options))
            {
                return box.ShowDialog();
            }
        }

        private static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        private static Image IconOf(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Hand: return SystemIcons.Hand.ToBitmap();
                case MessageBoxIcon.Question: return SystemIcons.Question.ToBitmap();
                case MessageBoxIcon.Exclamation: return SystemIcons.Exclamation.ToBitmap();
                case MessageBoxIcon.Asterisk: return SystemIcons.Asterisk.ToBitmap();
                default: return null;
            }
        }
    }
}
