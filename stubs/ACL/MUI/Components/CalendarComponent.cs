// Stand-in for the maker's ACL library (ACL.MUI.Components): a month of days; only enabled days click.
using ACL.UI.React;

namespace ACL.MUI.Components;

public static class CalendarComponent
{
	public static VNode Use(Func<DateOnly, bool> enabled, Func<DateOnly, bool> selected, Action<DateOnly> onClick)
	{
		var month = Hooks.Use<Ref<DateOnly>>();
		if (month.Value == default) month.Value = DateOnly.FromDateTime(DateTime.Today).AddDays(1 - DateTime.Today.Day);
		var first = month.Value;
		var days = Enumerable.Range(0, first.AddMonths(1).DayNumber - first.DayNumber).Select(first.AddDays);
		return DOM.Div(
			DOM.Row(
				DOM.Button("<", ButtonType.Link, () => month.Value = first.AddMonths(-1)),
				DOM.Text(first.ToString("MMMM yyyy")),
				DOM.Button(">", ButtonType.Link, () => month.Value = first.AddMonths(1))),
			DOM.WrappingRow(days.Select(d =>
				DOM.Button(d.Day.ToString(), selected(d) ? ButtonType.Primary : ButtonType.OutlinePrimary, () => onClick(d), enabled(d)))));
	}
}
