/*
 * Builds one div holding four headings, from level one down to four.
 */
using static ACL.MUI.DOM;
using ACL.UI.React;

namespace UsageExample.Controller;

internal class HeaderController
{
	public VNode Render()
		=> Div(
			H1("some H1 Text"),
			H2("some H2 Text"),
			H3("some H3 Text"),
			H4("some H4 Text")
		);
}
