// Stand-in for the maker's ACL library (ACL.MUI.Components): a picker that opens, picks and closes, and the hamburger menu.
using ACL.MQ;
using ACL.UI.Manager;
using ACL.UI.React;

namespace ACL.MUI.Components;

public static class DropdownPickerComponent<T>
{
	public static VNode Use(string label, IEnumerable<T> items, Func<T, VNode> render, Action<T> onSelect)
	{
		var open = Hooks.Use<Ref<bool>>();
		return DOM.Div(
			DOM.Button(label, ButtonType.OutlinePrimary, () => open.Value = !open.Value),
			open.Value ? DOM.Div(items.Select(i => DOM.Clickable(render(i), () => { open.Value = false; onSelect(i); }))) : null);
	}

	public static VNode HamburgerMenu(string style, IOnClick[] items)
	{
		var open = Hooks.Use<Ref<bool>>();
		return DOM.Div(style,
			DOM.Button("☰", ButtonType.Link, () => open.Value = !open.Value),
			open.Value ? DOM.Div(items.Where(i => i != null).Select(i => DOM.Button(i.Label, ButtonType.Link, () => { open.Value = false; i.Click(); }))) : null);
	}

	public interface IOnClick
	{
		string Label { get; }

		void Click();
	}

	// Runs the action, then sends the file where one is given.
	public class ActionWrapper(string label, Action action, Func<MimeContent> file) : IOnClick
	{
		public string Label => label;

		public void Click()
		{
			action();
			Host.File = file?.Invoke();
		}
	}

	public class CommandActionWrapper(string label, Func<CommandAction> action, Func<MimeContent> file)
		: ActionWrapper(label, () => action().Execute(), file);
}
