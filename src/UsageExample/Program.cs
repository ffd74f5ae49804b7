using ACL.UI.Manager;
using UsageExample.Controller;

namespace UsageExample;

public static class Program
{
	// Arguments: the shell (sidebar or topbar) and the port on 127.0.0.1; the port may also come from PORT.
	public static void Main(string[] args)
	{
		var port = int.Parse(args.ElementAtOrDefault(1) ?? Environment.GetEnvironmentVariable("PORT") ?? "5000");
		Application<Application>.Instance.Run(args.FirstOrDefault() == "topbar" ? new TopbarController() : new SidebarController(), port);
	}
}
