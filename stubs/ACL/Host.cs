// Stand-in for the maker's renderer: a web server on 127.0.0.1 that renders the root controller as one HTML form,
// runs the posted input changes and click (e=ID), and answers with the new page or with the file a click sent.
using System.Net;
using System.Text;
using System.Web;
using ACL.MUI;
using ACL.UI.React;

namespace ACL.UI.Manager;

internal class Host(IReactComponentController root)
{
	internal static MimeContent File;

	private readonly List<object> Slots = new();
	private readonly Dictionary<string, Action> Clicks = new();
	private readonly Dictionary<string, VNode> Inputs = new();
	private readonly Dictionary<object, int> Keys = new();
	private HashSet<object> Shown = new(), ShownBefore = new();

	internal void Serve(int port)
	{
		var listener = new HttpListener();
		listener.Prefixes.Add($"http://127.0.0.1:{port}/");
		listener.Start();
		Console.WriteLine($"Serving on http://127.0.0.1:{port}/");
		while (true)
		{
			var context = listener.GetContext();
			var response = context.Response;
			byte[] body;
			try
			{
				if (context.Request.HttpMethod == "POST")
					Post(HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd()));
				var file = File;
				File = null;
				if (file != null) response.AddHeader("Content-Disposition", $"attachment; filename=\"{file.FileName}\"");
				response.ContentType = file?.ContentType ?? "text/html; charset=utf-8";
				body = file?.Content ?? Encoding.UTF8.GetBytes(Page());
			}
			catch (Exception e)
			{
				response.StatusCode = 500;
				body = Encoding.UTF8.GetBytes(e.ToString());
			}
			response.OutputStream.Write(body);
			response.Close();
		}
	}

	private void Post(System.Collections.Specialized.NameValueCollection form)
	{
		foreach (var (id, input) in Inputs.ToList())
			if (form.GetValues(id)?.Last() is { } value && value != input.Value)
				input.OnChange(value);
		if (form["e"] is { } e && Clicks.TryGetValue(e, out var click))
			click();
	}

	private string Page()
	{
		Clicks.Clear();
		Inputs.Clear();
		(ShownBefore, Shown) = (Shown, new());
		Hooks.Slots = Slots;
		Hooks.Index = 0;
		var html = new StringBuilder($"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><style>{Styles.Css}</style></head>"
			+ "<body><form method=\"post\"><button name=\"e\" value=\"\" hidden></button>");
		Write(html, root.Render());
		return html.Append("</form></body></html>").ToString();
	}

	private void Write(StringBuilder html, VNode node)
	{
		if (node == null) return;
		if (node.Tag == null)
		{
			html.Append(HttpUtility.HtmlEncode(node.Text));
			return;
		}
		var id = (Clicks.Count + Inputs.Count + 1).ToString();
		html.Append('<').Append(node.Tag);
		if (node.OnClick != null)
		{
			Clicks[id] = node.OnClick;
			html.Append($" name=\"e\" value=\"{id}\"");
		}
		if (node.OnChange != null)
		{
			Inputs[id] = node;
			if (node.Attributes.GetValueOrDefault("type") == "checkbox")
				html.Append($" name=\"{id}\" type=\"hidden\" value=\"false\"><input");
			html.Append($" name=\"{id}\"");
		}
		if (node.Key != null)
		{
			Shown.Add(node.Key);
			html.Append($" data-key=\"{KeyID(node.Key)}\"");
			if (node.Animation != null && !ShownBefore.Contains(node.Key))
				html.Append($" data-enter-from=\"{KeyID(node.Animation.Enter.RefPoint)}\"");
		}
		foreach (var (name, value) in node.Attributes)
			if (value != null)
				html.Append($" {name}=\"{HttpUtility.HtmlAttributeEncode(value)}\"");
		html.Append('>');
		if (node.Tag is "input" or "img" or "hr") return;
		html.Append(HttpUtility.HtmlEncode(node.Text));
		node.Children.ForEach(child => Write(html, child));
		html.Append($"</{node.Tag}>");
	}

	private int KeyID(object key) => Keys.TryGetValue(key, out var id) ? id : Keys[key] = Keys.Count;
}
