// Stand-in for the maker's ACL library (ACL.MUI.Form): the typed edit fields and the language picker.
using System.Globalization;
using ACL.Sys.Local;
using ACL.Units;
using ACL.UI.React;

namespace ACL.MUI.Form;

public class DateEditField(Func<DateOnly> original, Func<DateOnly, ErroneousState> validate = null) : EditField<DateOnly>(original, DateOnly.Parse, validate)
{
	protected override VNode Input(string label, string style) => DOM.DateInput(label, Value, Set, style);
}

public class BoolEditField(Func<bool> original) : EditField<bool>(original, bool.Parse)
{
	public VNode Render(string label, string wrapperStyle, string style) =>
		DOM.Div(wrapperStyle, DOM.Field("input", "checkbox", label, Value ? "true" : "false", SetText, style));
}

public class LocalizableStringEditField(Func<LocalizableString> original, LanguagePicker picker, Func<string, ErroneousState> validate = null)
	: EditField<LocalizableString>(original, null, value => validate?.Invoke(value?[picker.Language]))
{
	protected override LocalizableString Read(string text) => (Value ?? new()).With(picker.Language, text);

	protected override string Format(LocalizableString value) => value?[picker.Language];
}

public class WeightEditField(Func<Weight> original) : EditField<Weight>(original, Weight.Parse);

public class AltitudeEditField(Func<Altitude> original) : EditField<Altitude>(original, Altitude.Parse);

public class TimeSpanEditField(Func<TimeSpan> original) : EditField<TimeSpan>(original, TimeSpan.Parse);

public class ColorEditField(Func<string> original) : EditField<string>(original, text => text)
{
	protected override VNode Input(string label, string style) => DOM.ColorInput(label, Value, Set);
}

public class TimeEditField(Func<TimeOnly> original) : EditField<TimeOnly>(original, TimeOnly.Parse)
{
	public VNode Render(string label, string style, TimeOnly? lowerLimit, TimeOnly? upperLimit, bool withSeconds) =>
		WithMessage(DOM.TimeInput(label, Value, Set, style, lowerLimit, upperLimit));
}

public class PriceEditField(Func<decimal> original) : EditField<decimal>(original, text => decimal.Parse(text, NumberStyles.Currency))
{
	public VNode Render(string label, string style, string format) => WithMessage(DOM.InputField(label, Value.ToString(format), SetText, style));
}

public class LanguagePicker
{
	internal string Language = "de";

	public VNode Render() =>
		DOM.Row(new[] { "de", "en", "fr" }.Select(l => DOM.Button(l, l == Language ? ButtonType.Primary : ButtonType.OutlinePrimary, () => Language = l)));
}
