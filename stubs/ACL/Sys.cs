// Stand-in for the maker's ACL library (ACL.Sys): texts and the clock.
namespace ACL.Sys;

public record InternationalString(string Text)
{
	public static InternationalString T(string text) => new(text);

	public static explicit operator InternationalString(string text) => new(text);

	public static implicit operator string(InternationalString text) => text.Text;
}

public static class Time
{
	public static DateTimeOffset Now => DateTimeOffset.Now;
}
