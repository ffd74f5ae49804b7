/*
 * Application whose image repository reads from an Images folder under the app's base directory.
 */
using ACL.UI.Manager;

namespace UsageExample;

public class Application : Application<Application>
{
	public override ImageRepository ImageRepository { get; } = new(Path.Combine(AppContext.BaseDirectory, "Images"));
}
