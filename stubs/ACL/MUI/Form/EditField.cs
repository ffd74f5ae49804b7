// Stand-in for the maker's ACL library (ACL.MUI.Form): a field that edits a value read from the entry and shows its validator's message.
using ACL.UI.React;

namespace ACL.MUI.Form;

internal interface IEditField
{
	bool IsChanged { get; }
}

public class EditField<T>(Func<T> original, Func<string, T> parse, Func<T, ErroneousState> validate = null) : IEditField
{
	private bool Edited;
	private T Edit;
	private string Error;

	public T Value => Edited ? Edit : original();

	public bool IsChanged => Edited && !Equals(Edit, original());

	public VNode Render(string label, string style = null) => WithMessage(Input(label, style));

	public VNode RenderTextArea(string label) => WithMessage(DOM.InputArea(label, Format(Value), SetText));

	public VNode RenderWithOldValue(string label, string style = null) => WithMessage(DOM.Row(Input(label, style), DOM.Text(Format(original()))));

	protected void Set(T value)
	{
		Edit = value;
		Edited = true;
		Error = null;
	}

	protected void SetText(string text)
	{
		try
		{
			Set(Read(text));
		}
		catch (Exception e) when (e is FormatException or OverflowException)
		{
			Error = $"\"{text}\" is not a valid value.";
		}
	}

	protected virtual T Read(string text) => parse(text);

	protected virtual string Format(T value) => value?.ToString();

	protected virtual VNode Input(string label, string style) => DOM.InputField(label, Format(Value), SetText, style);

	protected VNode WithMessage(VNode input)
	{
		var state = Error != null ? new ErroneousState(true, Error) : validate?.Invoke(Value);
		return DOM.Div(input, state?.Erroneous == true ? DOM.Text(state.Message, "error") : null);
	}
}
