// Stand-in for the maker's ACL library (ACL.MUI.Components.Search): a query field, its matches, pick one.
using ACL.UI.React;

namespace ACL.MUI.Components.Search;

public static class DropdownSearchComponent<T>
{
	private class State
	{
		internal string Query;
		internal bool Open;
	}

	public static VNode Use(string label, IEnumerable<T> items, Func<T, string, bool> matches, Func<T, VNode> render, Action<T> onSelect) =>
		Use(label, query => items.Where(i => matches(i, query)), render, onSelect);

	public static VNode Use(string label, Func<string, IEnumerable<T>> search, Func<T, VNode> render, Action<T> onSelect)
	{
		var state = Hooks.Use<State>();
		return DOM.Div(
			DOM.Row(
				DOM.InputField(label, state.Query, query => (state.Query, state.Open) = (query, true)),
				DOM.Button("▾", ButtonType.Link, () => state.Open = !state.Open)),
			state.Open ? DOM.Div(search(state.Query).Select(i => DOM.Clickable(render(i), () => { state.Open = false; onSelect(i); }))) : null);
	}
}
