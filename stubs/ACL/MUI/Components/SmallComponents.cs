// Stand-in for the maker's ACL library (ACL.MUI.Components): popper, expandable and timer.
using ACL.Sys;
using ACL.UI.React;

namespace ACL.MUI.Components;

public static class PopperComponent
{
	public static VNode Use(VNode reference, VNode popper) => DOM.Div(reference, DOM.Div("popper", popper));
}

public static class ExpandableComponent
{
	public static VNode Use(string caption, Func<VNode> body)
	{
		var open = Hooks.Use<Ref<bool>>();
		return DOM.Div(DOM.Button(caption, ButtonType.Link, () => open.Value = !open.Value), open.Value ? body() : null);
	}
}

public static class TimerComponent
{
	public static VNode Use(TimeOnly time)
	{
		var now = Time.Now;
		var end = new DateTimeOffset(now.Date + time.ToTimeSpan(), now.Offset);
		return Use(end < now ? end.AddDays(1) : end);
	}

	public static VNode Use(DateTimeOffset end) => DOM.Text((end - Time.Now).ToString(@"d\.hh\:mm\:ss"));
}
