// Stand-in for the host program's about box: shows a plug-in's identity, read through its interface.
using System.Drawing;
using System.Windows.Forms;

namespace DotNetPluginCommon
{
    public class PluginAboutForm : Form
    {
        public PluginAboutForm(ITadbirPluginInterface plugin)
        {
            Name = "PluginAboutForm";
            Text = plugin.GetPluginName();
            RightToLeft = RightToLeft.Yes;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 150);
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            Controls.Add(new Label
            {
                Name = "lblInfo",
                Bounds = new Rectangle(12, 12, 396, 96),
                Text = plugin.GetPluginName() + "\n" + plugin.GetPluginDescription() + "\n" + plugin.GetAPIVersion() + "\n" + plugin.GetPluginGuid().ToString("B"),
            });
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(12, 114) };
            Controls.Add(btnOK);
            AcceptButton = CancelButton = btnOK;
        }
    }
}
