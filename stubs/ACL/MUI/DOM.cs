// Stand-in for the maker's ACL library (ACL.MUI): the elements and inputs, as plain nodes for the renderer stand-in.
// An input hands its handler the parsed value; text it cannot parse, or a value outside its limits, is not handed on.
using System.Globalization;
using System.Text.RegularExpressions;
using ACL.UI.React;

namespace ACL.MUI;

public static class DOM
{
	public enum Size { Small, Regular, Medium, Large, Massive }

	public static VNode Div(params IEnumerable<VNode> children) => Element("div", null, children);

	public static VNode Div(string style, params IEnumerable<VNode> children) => Element("div", style, children);

	public static VNode Section(params IEnumerable<VNode> children) => Element("section", null, children);

	public static VNode Section(SectionSize size, params IEnumerable<VNode> children) => Element("section", "s" + size, children);

	public static VNode Row(params IEnumerable<VNode> children) => Element("div", "row", children);

	public static VNode WrappingRow(params IEnumerable<VNode> children) => Element("div", "row wrap", children);

	public static VNode Text(string text, string style = null) => Element("span", style, [], text);

	public static VNode H1(string text) => Element("h1", null, [], text);

	public static VNode H2(string text) => Element("h2", null, [], text);

	public static VNode H3(string text) => Element("h3", null, [], text);

	public static VNode H4(string text) => Element("h4", null, [], text);

	public static VNode Button(string label, ButtonType type = ButtonType.Primary, Action onClick = null, bool enabled = true, Size size = Size.Regular) =>
		new("button") { Text = label, OnClick = enabled ? onClick : null, Attributes = { ["class"] = $"{type} {size}", ["disabled"] = enabled ? null : "" } };

	public static VNode InputField(string label, string value, Action<string> onChange, string style = null) =>
		Field("input", "text", label, value, onChange, style);

	public static VNode InputArea(string label, string value, Action<string> onChange, string style = null, Size size = Size.Regular) =>
		Field("textarea", null, label, value, onChange, $"{style} {size}");

	public static VNode ColorInput(string label, string value, Action<string> onChange)
	{
		var field = Field("input", "color", label, value, onChange, null);
		// A browser posts black for a value that is no colour: only another colour is a change.
		if (!Regex.IsMatch(value ?? "", "^#[0-9a-fA-F]{6}$")) field.Children[0].Value = "#000000";
		return field;
	}

	public static VNode DateInput(string label, DateOnly value, Action<DateOnly> onChange, string style = null,
		DateOnly? DateLowerLimit = null, DateOnly? DateUpperLimit = null) =>
		Limited("date", label, value.ToString("yyyy-MM-dd"), onChange, style, DateLowerLimit, DateUpperLimit);

	public static VNode TimeInput(string label, TimeOnly value, Action<TimeOnly> onChange, string style = null,
		TimeOnly? TimeLowerLimit = null, TimeOnly? TimeUpperLimit = null) =>
		Limited("time", label, value.ToString("HH:mm"), onChange, style, TimeLowerLimit, TimeUpperLimit);

	public static VNode TimeSpanInput(string label, TimeSpan value, Action<TimeSpan> onChange, string style = null, TimeSpan? lowerLimit = null,
		TimeSpan? upperLimit = null, TimeDisplayModes modes = TimeDisplayModes.Hours | TimeDisplayModes.Minutes | TimeDisplayModes.Seconds) =>
		Limited("text", label, value.ToString(string.Join(@"\:", new[] { "hh", "mm", "ss" }.Where((_, i) => modes.HasFlag((TimeDisplayModes)(1 << i))))),
			onChange, style, lowerLimit, upperLimit);

	public static VNode Info(string text) => new("span") { Text = "ⓘ", Attributes = { ["title"] = text } };

	public static VNode Info2(string text) => Element("span", "info2", [Text(text)], "ⓘ");

	internal static VNode Element(string tag, string style, IEnumerable<VNode> children, string text = null) =>
		new(tag, children) { Text = text, Attributes = { ["class"] = style } };

	// A clickable wrapper around any node.
	internal static VNode Clickable(VNode content, Action onClick) => new("button", content) { OnClick = onClick, Attributes = { ["class"] = "Link" } };

	internal static VNode Field(string tag, string type, string label, string value, Action<string> onChange, string style)
	{
		var input = new VNode(tag) { Value = value ?? "", OnChange = onChange, Attributes = { ["type"] = type, ["class"] = style } };
		if (tag == "textarea") input.Text = value;
		else input.Attributes["value"] = type == "checkbox" ? "true" : value;
		if (type == "checkbox" && value == "true") input.Attributes["checked"] = "";
		return new("label", input) { Text = label };
	}

	private static VNode Limited<T>(string type, string label, string text, Action<T> onChange, string style, T? lower, T? upper)
		where T : struct, IComparable<T>, IParsable<T> =>
		Field("input", type, label, text, s =>
		{
			if (T.TryParse(s, CultureInfo.InvariantCulture, out var value) && value.CompareTo(lower ?? value) >= 0 && value.CompareTo(upper ?? value) <= 0)
				onChange(value);
		}, style);
}
