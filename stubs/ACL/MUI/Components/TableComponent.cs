// Stand-in for the maker's ACL library (ACL.MUI.Components): items as table rows under the columns' headers.
using ACL.UI.React;

namespace ACL.MUI.Components;

public static class TableComponent<T>
{
	public static VNode Use(IEnumerable<T> items, params BaseColumn[] columns) => Render(items, columns, null);

	// With open given, each row gets a button that opens its item.
	internal static VNode Render(IEnumerable<T> items, BaseColumn[] columns, Action<T> open) =>
		new("table", items.Select(i => new VNode("tr", columns.Select(c => new VNode("td", c.Cell(i)))
				.Append(open == null ? null : new VNode("td", DOM.Button("Open", ButtonType.Link, () => open(i))))))
			.Prepend(new VNode("tr", columns.Select(c => new VNode("th") { Text = c.Header, Attributes = { ["style"] = c.Width > 0 ? $"width:{c.Width}em" : null } }))));

	public abstract class BaseColumn(string header, decimal width)
	{
		internal string Header => header;
		internal decimal Width => width;

		internal abstract VNode Cell(T item);
	}

	public class TextColumn(string header, Func<T, string> text, decimal width = 0) : BaseColumn(header, width)
	{
		internal override VNode Cell(T item) => DOM.Text(text(item));
	}

	public class CheckboxColumn(string header, Func<T, bool> value) : BaseColumn(header, 0)
	{
		internal override VNode Cell(T item) => DOM.Text(value(item) ? "☑" : "☐");
	}
}
