/*
 * Builds a section holding a pager over a fixed nine-item string array, rendering each item as
 * plain text.
 */
using ACL.MUI.Components;
using ACL.MUI;
using ACL.Sys;
using ACL.UI.React;

namespace UsageExample.Controller;

public class PaginationController
{
	private string[] Collection = new[] {"a", "a", "a", "b", "b", "b", "c", "c", "c"};

	public VNode Render()
	{
		return DOM.Section(SectionSize._6,
			PagerComponent<string>.Use(Collection, Collection.Length, 3, s => DOM.Text(s, null), "key"));
	}
}
