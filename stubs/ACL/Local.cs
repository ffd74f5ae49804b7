// Stand-in for the maker's ACL library (ACL.Sys.Local): a text per language.
namespace ACL.Sys.Local;

public class LocalizableString
{
	private Dictionary<string, string> Texts = new();

	public string this[string language] => Texts.GetValueOrDefault(language);

	public LocalizableString With(string language, string text) => new() { Texts = new(Texts) { [language] = text } };
}
