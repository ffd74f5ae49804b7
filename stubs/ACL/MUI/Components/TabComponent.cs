// Stand-in for the maker's ACL library (ACL.MUI.Components): tab headers that switch the content shown.
using ACL.UI.React;

namespace ACL.MUI.Components;

public static class TabComponent
{
	public static VNode Use(params TabItem[] items)
	{
		var selected = Hooks.Use<Ref<int>>();
		return DOM.Div(
			DOM.Row(items.Select((t, i) => DOM.Button(t.Name, i == selected.Value ? ButtonType.Primary : ButtonType.Link, () => selected.Value = i))),
			items[selected.Value].Content());
	}

	public class TabItem(string name, Func<VNode> content, bool firstSelected = false, int maximumPages = 0, bool lastSelected = false)
	{
		internal string Name => name;
		internal Func<VNode> Content => content;
	}
}
