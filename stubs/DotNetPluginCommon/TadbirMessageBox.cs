// Stand-in for the host program's message box: a small right-to-left dialog with the given buttons.
using System.Drawing;
using System.Windows.Forms;

namespace DotNetPluginCommon
{
    public class TadbirMessageBox : Form
    {
        TadbirMessageBox(string text, string caption, MessageBoxButtons buttons)
        {
            Name = "TadbirMessageBox";
            Text = caption;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(380, 130);
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            Controls.Add(new Label { Name = "lblText", Text = text, Bounds = new Rectangle(12, 12, 356, 70) });
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            Controls.Add(pnlButtons);
            DialogResult[] results = buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No }
                : buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel } : new[] { DialogResult.OK };
            foreach (DialogResult result in results)
                pnlButtons.Controls.Add(new Button { Name = "btn" + result, Text = Captions[(int)result], DialogResult = result });
            AcceptButton = (Button)pnlButtons.Controls[0];
        }

        static readonly string[] Captions = { "", "تأیید", "انصراف", "", "", "", "بله", "خیر" };

        /// <summary>The message shown, read by whoever answers the box.</summary>
        public string Message { get { return Controls["lblText"].Text; } }

        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            using (TadbirMessageBox box = new TadbirMessageBox(text, caption, buttons))
                return box.ShowDialog();
        }
    }
}
