/*
 * Each Shell starts Program.Main on a background thread with a layout name and a port, then polls
 * the root URL until the first page arrives. Every action posts form fields: "e" holds a clicked
 * button's numeric value, and an input's numeric name holds typed text. The HTML that comes back
 * becomes Page. Buttons and inputs are found by regular expressions over Page, and nth picks among
 * elements with the same label. The assembly attribute turns off parallel test runs.
 */
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using UsageExample;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UsageExample.Tests;

// Starts the program with one shell on a free loopback port and drives its page as a browser does.
public class Shell
{
	/// <summary>
	/// One HttpClient is shared by all shells.
	/// </summary>
	private static readonly HttpClient Client = new();
	private readonly string Url;

	public string Page { get; private set; }
	public string ContentType { get; private set; }

	public Shell(string name)
	{
		// Binding to port 0 makes the system pick a free port. Stopping the listener frees that
		// port again so the program can bind it.
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		var port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		Url = $"http://127.0.0.1:{port}/";
		// The thread is a background thread, so the server loop does not keep the test process
		// running.
		new Thread(() => Program.Main([name, port.ToString()])) { IsBackground = true }.Start();
		// .Result wraps a failed request in an AggregateException. Tries 0 to 99 are caught, each
		// followed by a 100 ms sleep, and the 101st failure is thrown.
		for (var tries = 0; Page == null; tries++)
			try { Page = Client.GetStringAsync(Url).Result; }
			catch (AggregateException) when (tries < 100) { Thread.Sleep(100); }
	}

	// The page's text, without tags.
	public string Text => WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(Page, "<style>.*</style>|<[^>]+>", " "), @"\s+", " "));

	/// <summary>
	/// The pattern allows opening tags between the button and its label. The label is HTML-encoded
	/// as it appears in the page. For example, &lt;button name="e" value="7"
	/// class="Primary"&gt;&lt;span&gt;Save&lt; gives e=7. Find throws when fewer than nth+1 buttons
	/// match.
	/// </summary>
	public Shell Click(string label, int nth = 0) => Post(("e", Find($@"<button name=""e"" value=""(\d+)""[^>]*>(?:<[^>]*>)*{Regex.Escape(WebUtility.HtmlEncode(label))}<", nth)));

	public Shell Set(string label, string value, int nth = 0) => Post((InputID(label, nth), value));

	// Posts several inputs at once, as a browser submits its whole form.
	public Shell Submit(params (string Label, string Value)[] inputs) => Post(inputs.Select(i => (InputID(i.Label, 0), i.Value)).ToArray());

	/// <summary>
	/// If the response is not HTML, as with a file download, ContentType keeps its type and Page is
	/// fetched again with a GET.
	/// </summary>
	public Shell Post(params (string Name, string Value)[] fields)
	{
		var response = Client.PostAsync(Url, new FormUrlEncodedContent(fields.Select(f => KeyValuePair.Create(f.Name, f.Value)))).Result;
		ContentType = response.Content.Headers.ContentType?.MediaType;
		Page = ContentType == "text/html" ? response.Content.ReadAsStringAsync().Result : Client.GetStringAsync(Url).Result;
		return this;
	}

	/// <summary>
	/// Unlike Click, this matches only text that follows the tag directly, with no inner tags. The
	/// label is also not HTML-encoded here.
	/// </summary>
	public bool CanClick(string label) => Regex.IsMatch(Page, $@"name=""e""[^>]*>{Regex.Escape(label)}<");

	/// <summary>
	/// This finds a label element whose text is followed directly by a tag of any name with a
	/// numeric name attribute, and returns that number.
	/// </summary>
	private string InputID(string label, int nth) => Find($@"<label>{Regex.Escape(label)}<\w+ name=""(\d+)""", nth);

	private string Find(string pattern, int nth) => Regex.Matches(Page, pattern)[nth].Groups[1].Value;
}
