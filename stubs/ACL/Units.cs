// Stand-in for the maker's ACL library (ACL.Units): quantities with a number and a unit, read from and shown as text.
namespace ACL.Units;

public readonly record struct Weight(decimal Kilograms)
{
	public static Weight Parse(string text) => new(decimal.Parse(text.Replace("kg", "")));

	public override string ToString() => $"{Kilograms} kg";
}

public readonly record struct Altitude(decimal Metres)
{
	public static Altitude Parse(string text) => new(decimal.Parse(text.Replace("m", "")));

	public override string ToString() => $"{Metres} m";
}
