/*
 * These tests drive the person form: creating, listing, editing, validating, disabling and
 * deleting, and typing values per language. Create clicks New, fills both name fields and saves.
 * Entry reads the stored person from the static projection by first name. Entry uses Single, which
 * throws on no match or on several, so each test uses first names of its own.
 */
using UsageExample.BC.Person;
using ACL.ES;

namespace UsageExample.Tests;

public class FormTests
{
	private static Shell Create(Shell shell, string firstName, string lastName) =>
		shell.Click("New").Set("First Name", firstName).Set("Last Name", lastName).Click("Save");

	private static PersonProjection.PersonEntry Entry(string firstName) =>
		Projection<PersonProjection>.Instance.Single(p => p.Info.FirstName == firstName);

	[Fact]
	public void CreatedPersonsAreListedAndChangesAreSaved()
	{
		// Ada is created, then marked cool and saved again, and Alan is created after her.
		var shell = Create(Create(new Shell("sidebar").Click("Form"), "Ada", "Lovelace").Set("Is a generally cool guy", "true").Click("Save"), "Alan", "Turing");
		// The list columns show the name, then cool, then enabled, then an Open button.
		Assert.Contains("Ada Lovelace ☑ ☑ Open", shell.Text);
		Assert.Contains("Alan Turing ☐ ☑ Open", shell.Text);
		// The list is filtered to Ada before opening her entry, so the single Open button belongs
		// to her.
		shell.Set("Search", "Ada").Click("Open").Set("Last Name", "King").Click("Save");
		Assert.Contains("Ada King ☑ ☑ Open", shell.Text);
		var info = Entry("Ada").Info;
		shell.Click("Save");
		// Assert.Same compares references, so a save with nothing changed must leave the stored
		// Info object as it was.
		Assert.Same(info, Entry("Ada").Info);
	}

	[Fact]
	public void TheAggregateRefusesAPersonWithoutLastName()
	{
		// A blank last name is refused when saving, and the refusal's message is shown.
		var shell = Create(new Shell("topbar").Click("Form"), "Grace", "");
		Assert.Contains("Last name can also not be empty!", shell.Text);
		// A first name of only a space is refused as well.
		Assert.Contains("First name can not be empty!", shell.Set("First Name", " ").Click("Save").Text);
		// Neither attempt reached the projection.
		Assert.DoesNotContain(Projection<PersonProjection>.Instance, p => p.Info.FirstName == "Grace");
	}

	[Fact]
	public void DisableEnableDeleteAndRecoverChangeTheEntry()
	{
		var shell = Create(new Shell("topbar").Click("Form"), "Edsger", "Dijkstra").Click("Disable");
		Assert.True(Entry("Edsger").IsDisabled);
		// Disabling clears the enabled box, and the cool box stays unchecked.
		Assert.Contains("Edsger Dijkstra ☐ ☐", shell.Text);
		Assert.Contains("Edsger Dijkstra ☐ ☑", shell.Click("Enable").Text);
		// Delete is clicked after a reason is typed into the Reason field.
		shell.Set("Reason", "duplicate").Click("Delete");
		Assert.True(Entry("Edsger").IsRemoved);
		shell.Click("Recover");
		Assert.False(Entry("Edsger").IsRemoved);
		// After Recover, Delete is offered again.
		Assert.True(shell.CanClick("Delete"));
	}

	[Fact]
	public void FieldsShowTheirValidatorsMessages()
	{
		var shell = new Shell("sidebar").Click("Form").Click("New");
		// A new, empty form already shows the first-name validator's message.
		Assert.Contains("please give us your first name", shell.Text);
		// The date input takes yyyy-MM-dd. Tomorrow's date is refused as time travelling.
		Assert.Contains("time travelling", shell.Set("Date of Birth", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd")).Text);
		// A birth date 17 years back is refused because the person must be 18 or older.
		Assert.Contains("18 years or older", shell.Set("Date of Birth", DateTime.Today.AddYears(-17).ToString("yyyy-MM-dd")).Text);
		// Text that cannot be parsed as a weight gets the generic "not a valid value" message.
		Assert.Contains("is not a valid value", shell.Set("Weight", "heavy").Text);
		shell.Set("First Name", "Barbara").Set("Date of Birth", "1939-11-03");
		// Valid values remove both earlier messages.
		Assert.DoesNotContain("first name", shell.Text);
		Assert.DoesNotContain("18 years", shell.Text);
		shell.Click("Inputs");
		Assert.Contains("der Text muss 'richtig' heißen!", shell.Text);
		// A wrong value shows the "original string" text, and the right value clears the message.
		Assert.Contains("original string", shell.Set("edit field", "falsch").Text);
		Assert.DoesNotContain("heißen", shell.Set("edit field", "richtig").Text);
	}

	[Fact]
	public void TypedFieldsKeepWhatIsTypedPerLanguage()
	{
		// "Hallo" is typed while the picker is on its starting language, de. Then en is picked and
		// "Hello" is typed.
		var shell = new Shell("sidebar").Click("Form").Click("New").Set("localization test 1", "Hallo").Click("en").Set("localization test 3", "Hello");
		shell.Set("Weight", "80 kg").Set("Favourite Altitude", "1200 m").Set("favourite jump duration", "00:00:03").Set("favourite color", "#ff0000")
			.Set("minutes and seconds", "12:34").Set("Pricy much", "¤12.50").Set("First Name", "Linus").Set("Last Name", "Torvalds");
		// The values appear in this page order. The price appears twice: as typed, with the
		// currency sign, and again as the plain number 12.50.
		Assert.Matches(@"value=""Hello"".*value=""80 kg"".*value=""1200 m"".*value=""00:00:03"".*value=""#ff0000"".*value=""12:34"".*value=""¤12.50"".*value=""12.50""", shell.Page);
		// Picking de again shows the German text, so each language keeps its own text.
		Assert.Contains("value=\"Hallo\"", shell.Click("de").Page);
		shell.Click("Save");
		var info = Entry("Linus").Info;
		// The saved entry holds both language texts and the parsed numbers of weight and altitude.
		Assert.Equal(("Hallo", "Hello", 80m, 1200m), (info.LocalizationTest["de"], info.LocalizationTest["en"], info.Weight.Kilograms, info.FavouriteAltitude.Metres));
	}
}
