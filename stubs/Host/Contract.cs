/*
 * Stand-in for the host program's plug-in contract: the types that the host hands to a plug-in or
 * takes from it.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

public interface IPlugin2
{
    string Name();
    FrmTemplate PluginForm();
    void Stop();
    void ResetCount();
    Task Start();
}

public class Account
{
    public string Code { get; set; }
    public int Id { get; set; }
}

/// <summary>
/// The host's template form: shows the plug-in's form inside itself, filling it.
/// </summary>
public class FrmTemplate : Form
{
    public FrmTemplate(Account account, dynamic frmMenu, Form frmPlugin)
    {
        Text = account.Code;
        Size = new System.Drawing.Size(800, 600);
        frmPlugin.TopLevel = false;
        frmPlugin.FormBorderStyle = FormBorderStyle.None;
        frmPlugin.Dock = DockStyle.Fill;
        Controls.Add(frmPlugin);
        frmPlugin.Show();
    }
}
