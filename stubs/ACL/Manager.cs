// Stand-in for the maker's ACL library (ACL.UI.Manager): the application, its images, and the loop that serves it.
using ACL.MUI;
using ACL.UI.React;

namespace ACL.UI.Manager;

public abstract class Application<T> where T : Application<T>, new()
{
	public static T Instance { get; } = new();

	public abstract ImageRepository ImageRepository { get; }

	public void Run(IReactComponentController root, int port) => new Host(root).Serve(port);
}

public class ImageRepository(string baseFilePath)
{
	public string BaseFilePath => baseFilePath;

	public VNode Image(string file)
	{
		var image = Tools.GetMimeContent(file, File.ReadAllBytes(Path.Combine(BaseFilePath, file)));
		return new("img") { Attributes = { ["src"] = $"data:{image.ContentType};base64,{Convert.ToBase64String(image.Content)}" } };
	}
}
