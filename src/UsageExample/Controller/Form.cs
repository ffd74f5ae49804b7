/*
 * Shows an editable list of people from the PersonProjection, and turns edits made in a PersonForm
 * into domain commands. Render passes EditListComponent a set of callbacks. Some build a
 * PersonForm for a new or existing entry, one renders the form, and others build commands for
 * disable/enable and remove/recover from the form's entry. On creation, the ID is taken from the
 * issued command and the entry is looked up in the projection. Each PersonForm field reads its
 * starting value from Entry.Info, and Apply rebuilds a whole PersonInfo from the current field
 * values.
 */
using ACL.ES;
using ACL.MQ;
using ACL.MUI;
using ACL.MUI.Components;
using static ACL.MUI.DOM;
using ACL.MUI.Form;
using ACL.Sys;
using ACL.UI.React;
using UsageExample.BC.Person;
using UsageExample.BC.Person.Command;

namespace UsageExample.Controller;

internal class FormController
{
	/// <summary>
	/// The "Is Enabled" column negates IsDisabled, so disabled people show an unchecked box. For
	/// creation, the ID is read from the command only when it is an AggregateCommand&lt;Person&gt;.
	/// Any other command yields a default ID.
	/// </summary>
	public VNode Render()
	{ // Custom edit list
		return Section(
			EditListComponent<PersonProjection.PersonEntry, PersonForm, AggregateID<Person>>.Use(
				Projection<PersonProjection>.Instance.Count,
				Projection<PersonProjection>.Instance,
				form => form?.Render(),
				entry => new[] { entry.Info.FirstName, entry.Info.LastName },
				form => form.Apply(),
				new EditListComponent<PersonProjection.PersonEntry, PersonForm, AggregateID<Person>>.DisableParams(
					form => form.Entry.IsDisabled,
					form => new DisablePerson(form.Entry.PersonID),
					form => new EnablePerson(form.Entry.PersonID)),
				new EditListComponent<PersonProjection.PersonEntry, PersonForm, AggregateID<Person>>.DeleteParams(
					entry => entry.IsRemoved,
					(form, reason) => new RemovePerson(form.Entry.PersonID, reason),
					form => new RecoverPerson(form.Entry.PersonID)),
				new EditListComponent<PersonProjection.PersonEntry, PersonForm, AggregateID<Person>>.CreateParams(
					() => new PersonForm(),
					true,
					c => c is AggregateCommand<Person> a ? a.ID : default,
					id => Projection<PersonProjection>.Instance[id]),
				person => new PersonForm(person), true,
				new TableComponent<PersonProjection.PersonEntry>.TextColumn("First Name", p => p.Info.FirstName),
				new TableComponent<PersonProjection.PersonEntry>.TextColumn("Last Name", p => p.Info.LastName),
				new TableComponent<PersonProjection.PersonEntry>.CheckboxColumn("Is Cool", p => p.Info.IsCool),
				new TableComponent<PersonProjection.PersonEntry>.CheckboxColumn("Is Enabled", p => !p.IsDisabled)
			)
		);
	}

	private class PersonForm : Form<PersonProjection.PersonEntry>
	{
		private EditField<string> FirstName { get; }
		private EditField<string> LastName { get; }
		private DateEditField DateOfBirth { get; }
		private EditField<string> Bio { get; }
		private BoolEditField IsCool { get; }
		private LocalizableStringEditField LocalizationTest { get; }
		private WeightEditField Weight { get; }
		private AltitudeEditField FavouriteAltitude { get; }
		private TimeSpanEditField FavouriteJumpDuration { get; }
		private ColorEditField FavouriteColor { get; }
		private TimeEditField MinuteSecondEditField { get; }
		private PriceEditField PriceEditField { get; }

		// For parameterless creation in list component with <T> type parameter
		public PersonForm() : this(new PersonProjection.PersonEntry(default, new PersonInfo(
			null!,
			null!,
			default,
			null!,
			false,
			null!,
			default,
			default,
			default,
			null!
		)))
		{
		}

		/// <summary>
		/// Field initializers run before the constructor body, so Language already exists when it
		/// is passed to LocalizationTest.
		/// </summary>
		private readonly LanguagePicker Language = new LanguagePicker();

		public PersonForm(PersonProjection.PersonEntry person) : base(person)
		{
			// First Name is the only plain text field with a validator. A null, empty or
			// whitespace-only value gives an error state carrying a message, and any other value
			// is accepted.
			FirstName = new EditField<string>(
				() => Entry.Info.FirstName,
				s => s,
				s => string.IsNullOrWhiteSpace(s)
					? new ErroneousState(true, "please give us your first name")
					: new ErroneousState(false)
			);
			LastName = new EditField<string>(
				() => Entry.Info.LastName,
				s => s
			);
			DateOfBirth = new DateEditField(
				() => Entry.Info.DateOfBirth,
				ValidateDateOfBirth
			);
			Bio = new EditField<string>(
				() => Entry.Info.Bio,
				s => s
			);
			IsCool = new BoolEditField(
				() => Entry.Info.IsCool
			);
			// The language picker is shared with the field, so switching language changes which
			// localized value this field edits.
			LocalizationTest = new LocalizableStringEditField(() => Entry.Info.LocalizationTest, Language, ErroneousState.NoWhiteSpaceString);
			
			Weight = new WeightEditField(() => Entry.Info.Weight);
			FavouriteAltitude = new AltitudeEditField(() => Entry.Info.FavouriteAltitude);
			FavouriteJumpDuration = new TimeSpanEditField(() => Entry.Info.FavouriteJumpDuration);
			FavouriteColor = new ColorEditField(() => Entry.Info.FavouriteColor);
			MinuteSecondEditField = new TimeEditField(() => default);
			PriceEditField = new PriceEditField(() => 0m);
		}

		/// <summary>
		/// The future check runs before the age check, so a date after today gets only the
		/// time-travel message. The age limit uses a strict comparison. A birth date exactly
		/// today.AddYears(-18) passes, while one day later fails with the 18-years message.
		/// </summary>
		private static ErroneousState ValidateDateOfBirth(DateOnly dateOfBirth)
		{
			var today = DateOnly.FromDateTime(DateTime.Today);
			if(dateOfBirth > today)
				return new ErroneousState(true, "You really shouldn't let people know you are time travelling.");
			if(dateOfBirth > today.AddYears(-18))
				return new ErroneousState(true, "You need to be 18 years or older to use this service.");
			return new ErroneousState(false);
		}

		/// <summary>
		/// Fields are laid out in the listed order, after the language picker. LocalizationTest and
		/// PriceEditField each appear more than once and share one value. The price is shown with
		/// the standard "C2" (currency) and "N2" (number) formats, both to two decimals.
		/// </summary>
		public VNode Render()
		{
			return Section(
				Language.Render(),
				FirstName.Render("First Name"),
				LastName.Render("Last Name"),
				DateOfBirth.Render("Date of Birth"),
				Bio.RenderTextArea("Bio"),
				IsCool.Render("Is a generally cool guy", Styles.WrapperDivStyleBoolEditField,
					Styles.StyleBoolEditField),
				LocalizationTest.Render("localization test 1"),
				LocalizationTest.RenderWithOldValue("localization test 2"),
				LocalizationTest.RenderTextArea("localization test 3"),
				Weight.Render("Weight"),
				FavouriteAltitude.Render("Favourite Altitude"),
				FavouriteJumpDuration.Render("favourite jump duration"),
				FavouriteColor.Render("favourite color"),
				MinuteSecondEditField.Render("minutes and seconds", null, null, null, true),
				PriceEditField.Render("Pricy much", Styles.W8C, "C2"),
				PriceEditField.Render("Pricy much", Styles.W8C, "N2")
			);
		}

		public ICommand? Apply()
		{
			// NumberOfChanges comes from the Form base. With no edits, no command is returned.
			if(NumberOfChanges==0)
				return null;

			var info = new PersonInfo(
				FirstName.Value,
				LastName.Value,
				DateOfBirth.Value,
				Bio.Value,
				IsCool.Value,
				LocalizationTest.Value,
				Weight.Value,
				FavouriteAltitude.Value,
				FavouriteJumpDuration.Value,
				FavouriteColor.Value
			);
			// The parameterless constructor leaves PersonID at default, which marks an unsaved
			// person. It gets a fresh aggregate ID and an AddPerson command. Existing people get
			// ChangePerson with the full new info.
			if(Entry.PersonID==default)
			{
				return new AddPerson(AggregateID<Person>.Create(), info);
			}

			return new ChangePerson(Entry.PersonID, info);
		}
	}
}
