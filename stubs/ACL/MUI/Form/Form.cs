// Stand-in for the maker's ACL library (ACL.MUI.Form): a form over an entry, counting its changed edit fields.
using System.Reflection;

namespace ACL.MUI.Form;

public class Form<T>(T entry)
{
	public T Entry { get; } = entry;

	public int NumberOfChanges => GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
		.Select(f => f.GetValue(this)).OfType<IEditField>().Count(f => f.IsChanged);
}

public record ErroneousState(bool Erroneous, string Message = null)
{
	public static readonly ErroneousState False = new(false);

	public static ErroneousState NoWhiteSpaceString(string text) => string.IsNullOrWhiteSpace(text) ? new(true, "This text must not be empty.") : False;
}
