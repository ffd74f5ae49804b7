// Stand-in for the maker's ACL library (ACL.MUI.Components): a modal opened by its trigger and closed by its buttons.
using ACL.UI.React;

namespace ACL.MUI.Components;

public enum ModalSize { Small, Regular, Large, XL }

public static class ModalComponent
{
	public static VNode Use(Func<Action, VNode> trigger, string title, Func<VNode> body, Func<Action, VNode>[] buttons, ModalSize size, bool transparent = false)
	{
		var open = Hooks.Use<Ref<bool>>();
		var modal = open.Value ? new VNode("dialog", DOM.H2(title), body(), DOM.Row(buttons.Select(b => b(() => open.Value = false))))
			{ Attributes = { ["open"] = "", ["class"] = transparent ? $"{size} transparent" : $"{size}" } } : null;
		return DOM.Div(trigger(() => open.Value = true), modal);
	}

	public static VNode Close(Action close) => DOM.Button("Close", ButtonType.Primary, close);

	public static VNode Cancel(Action cancel) => DOM.Button("Cancel", ButtonType.OutlinePrimary, cancel);
}
