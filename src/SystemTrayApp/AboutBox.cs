/*
 * Builds a fixed-size, centred dialog with a label that shows the product name and, on a second
 * line, the executing assembly's version, and an OK button that closes it.
 */
using System.Reflection;
using System.Windows.Forms;

namespace SystemTrayApp
{
    /// <summary>
    /// The product name and the assembly's version, closed with OK.
    /// </summary>
    class AboutBox : Form
    {
        public AboutBox()
        {
            Label label = new Label();
            label.Text = Application.ProductName + System.Environment.NewLine + "Version " + Assembly.GetExecutingAssembly().GetName().Version;
            label.Dock = DockStyle.Fill;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;

            Text = "About " + Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = ok;
            // The order of adding matters: docking lays out the last-added control first, so OK
            // takes the bottom strip and the Fill label takes the space that remains.
            Controls.Add(label);
            Controls.Add(ok);
        }
    }
}
