// Stand-in for the maker's ACL library (ACL.MUI.Components): one page of items and the page buttons.
using ACL.UI.React;

namespace ACL.MUI.Components;

public static class PagerComponent<T>
{
	public static VNode Use(IEnumerable<T> items, int count, int pageSize, Func<T, VNode> render, string key)
	{
		var page = Hooks.Use<Ref<int>>();
		return DOM.Div(
			DOM.Div(items.Skip(page.Value * pageSize).Take(pageSize).Select(render)),
			DOM.Row(Enumerable.Range(0, (count + pageSize - 1) / pageSize).Select(p =>
				DOM.Button((p + 1).ToString(), p == page.Value ? ButtonType.Primary : ButtonType.OutlinePrimary, () => page.Value = p))));
	}
}
