/*
 * Pairs one account's plug-in form with its template form for the host, and passes start, stop and
 * count resets on to the plug-in form.
 */
using System.Threading.Tasks;

namespace Obsalin
{
public class AppPlugin : IPlugin2
{
    public readonly Account Account;
    public readonly FrmStarpropertyMy FrmPlugin;
    public readonly FrmTemplate FrmTemplate;
    public AppPlugin(Account account, dynamic frmMenu)
	{
		Account = account;
		FrmPlugin = new FrmStarpropertyMy(account, frmMenu);
		// Runs after FrmPlugin is set, because the template form is given that same instance.
		FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
	}

	public string Name()
	{
		return Account.Code + Module1.Decode("Ჿ", 537533582) + Account.Id;
	}
	public FrmTemplate PluginForm()
	{
		return FrmTemplate;
	}
	public void Stop()
	{
        FrmPlugin.Close();
	}
	public void ResetCount()
	{
        FrmPlugin.ResetCount();
    }
	public async Task Start()
    {
        FrmPlugin.Start();
    }
}
}
