/*
 * Stand-in for the host program's menu: loads Obsalin.dll as the host loads a plug-in, opens its
 * form and passes Start, Stop and Reset count on to it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

public class FrmMenu : Form
{
    IPlugin2 plugin;

    public FrmMenu()
    {
        var bar = new FlowLayoutPanel { Dock = DockStyle.Fill };
        bar.Controls.Add(Button("Start", () => plugin.Start()));
        bar.Controls.Add(Button("Stop", () => plugin.Stop()));
        bar.Controls.Add(Button("Reset count", () => plugin.ResetCount()));
        Controls.Add(bar);
        Size = new System.Drawing.Size(400, 80);
    }

    static Button Button(string text, Action click)
    {
        var button = new Button { Text = text, AutoSize = true };
        button.Click += (s, e) => click();
        return button;
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        var type = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Obsalin.dll"))
            .GetExportedTypes().First(t => typeof(IPlugin2).IsAssignableFrom(t));
        plugin = (IPlugin2)Activator.CreateInstance(type, new Account { Code = "demo", Id = 1 }, this);
        Text = plugin.Name();
        plugin.PluginForm().Show();
    }

    [STAThread]
    static void Main()
    {
        Application.Run(new FrmMenu());
    }
}
