/*
 * These tests check that each layout offers its screens, marks the selected entry, and returns
 * home. They also check that single screens render their content, that buttons and inputs keep
 * what was set, and that date and time inputs hold to their limits. Every test starts its own
 * Shell, so no state is carried between them.
 */
namespace UsageExample.Tests;

public class ShellTests
{
	[Fact]
	public void SidebarShowsEveryScreenAndMarksItsEntry()
	{
		var shell = new Shell("sidebar");
		// The header, the ball screen's add button and the footer appear in this order on the
		// first page.
		Assert.Matches(@"HeaderTestStuff.*>add<.*FooterTestStuff", shell.Page);
		shell.Click("Calendar");
		// The clicked sidebar entry gets the Primary class.
		Assert.Matches(@"class=""Primary[^""]*"">Calendar<", shell.Page);
		Assert.Contains(DateTime.Today.ToString("MMMM yyyy"), shell.Text);
		// Expandable reveals the nested entries, including Table.
		shell.Click("Expandable").Click("Table");
		Assert.Contains("Peter 22 male", shell.Text);
		Assert.All(new[] { "Datepicker", "InfoBox", "Dropdown", "Tabs" }, entry => Assert.True(shell.CanClick(entry)));
		shell.Click("defaultName");
		Assert.Contains("First Name Last Name Is Cool Is Enabled", shell.Text);
		Assert.Contains("Logged Out", shell.Click("Logout").Text);
		// The second Inputs button (nth 1) shows its screen without the footer, and the first one
		// brings the footer back.
		shell.Click("Inputs", 1);
		Assert.Matches(@"some text2.*<span>test</span>", shell.Page);
		Assert.DoesNotContain("FooterTestStuff", shell.Page);
		Assert.Contains("FooterTestStuff", shell.Click("Inputs").Page);
	}

	[Fact]
	public void TopbarOpensEveryTileAndGoesHome()
	{
		var shell = new Shell("topbar");
		Assert.Contains("Modal 5", shell.Text);
		Assert.Contains("I am some button", shell.Click("Form").Text);
		Assert.Contains("FooterTestStuff", shell.Click("Home").Click("Sections").Page);
		Assert.Contains("First Name Last Name", shell.Click("Alex").Text);
		Assert.Contains("Logged Out Logout", shell.Click("Logout").Text);
		Assert.True(shell.Click("Home").CanClick("Search"));
	}

	[Fact]
	public void EnabledButtonsSetTheirValueAndDisabledOnesCannotBeClicked()
	{
		var shell = new Shell("sidebar").Click("Buttons");
		// The third "Outline Danger!" button sets TestString to Danger.
		Assert.Contains("TestString: Danger", shell.Click("Outline Danger!", 2).Text);
		Assert.Contains("TestString: Link", shell.Click("Link", 1).Text);
		// Disabled buttons have no clickable element with name="e".
		Assert.False(shell.CanClick("Disabled Primary"));
		Assert.False(shell.CanClick("Outline Disabled Success"));
	}

	[Fact]
	public void EachAddAddsTheNextBall()
	{
		var shell = new Shell("sidebar").Click("add").Click("add");
		// The newly added second ball carries the data-enter-from mark of its enter animation.
		Assert.Matches(@"AnimatedBall"">1<.*data-enter-from=""\d+"" class=""AnimatedBall"">2<", shell.Page);
	}

	[Theory]
	[InlineData("Header", "some H1 Text some H2 Text some H3 Text some H4 Text")]
	[InlineData("Sections", "_1 _1 _1 _1 _2 _2 _2 _3 _3 _6 _2 _2 _4 _1 _5")]
	[InlineData("Image", @"<img src=""data:image/png;base64,\w+.*<img src=""data:image/png")]
	[InlineData("InfoBox", @"title=""this is the needed information"".*class=""info2"">ⓘ<span>this is the needed information")]
	public void PlainScreensShowTheirContent(string entry, string content)
	{
		var shell = new Shell("sidebar").Click("Expandable").Click(entry);
		// Screens with an h1, and Sections, are matched against Text. Image and InfoBox are
		// matched against the raw Page because their content is inside attributes.
		Assert.Matches(content, shell.Page.Contains("<h1>") || entry == "Sections" ? shell.Text : shell.Page);
	}

	[Fact]
	public void InputsKeepWhatIsTyped()
	{
		var shell = new Shell("topbar").Click("Inputs");
		// Submit sends both inputs in one post, as a browser submits its whole form.
		Assert.Contains("<span>red</span>", shell.Submit(("regular input", "red"), ("color input", "#000000")).Page);
		shell.Set("label", "typed", 1).Set("color input", "#00ff00")
			.Set("TimeSpan", "03:04", 1).Set("TimeOnly", "10:30").Set("DateOnly", "2024-02-29");
		// Text typed into the second "label" field shows up in three textareas.
		Assert.Equal(3, shell.Page.Split(">typed</textarea>").Length - 1);
		// The color and the regular input show the same value, so the color set here is echoed by
		// both.
		Assert.Matches(@"<span>#00ff00</span><label>regular input<input name=""\d+"" type=""text"" value=""#00ff00""", shell.Page);
		// "03:04" is read as a TimeSpan of 03:04:00, while the other field shows it as 03:04.
		Assert.Matches(@"03:04:00.*value=""03:04:00"".*value=""03:04"".*value=""10:30"".*value=""2024-02-29""", shell.Page);
		Assert.Contains("03:00:09", shell.Set("TimeSpan", "3:00:09").Text);
	}

	[Fact]
	public void DatepickerRefusesValuesOutsideItsLimitsAndUnreadableText()
	{
		// The four Date Input fields are picked by index, each with its own limits.
		var shell = new Shell("sidebar").Click("Expandable").Click("Datepicker").Set("Date Input", "1950-06-01", 0);
		shell.Set("Date Input", "1899-12-31", 1).Set("Date Input", "2100-01-02", 2).Set("Date Input", "no date", 3);
		// The too-early, too-late and unreadable values were all refused, so the accepted
		// 1950-06-01 is still shown.
		Assert.Contains("1950-06-01 Date Input", shell.Text);
		shell.Set("Time Input", "10:00", 3).Set("Time Input", "08:59", 1).Set("Time Input", "18:01", 2);
		// Only 10:00 is accepted. 08:59 and 18:01 fall outside the second and third field's
		// limits.
		Assert.Contains("10:00 Time Input", shell.Text);
		// The second field does accept 2100-01-02, so the date the third field refused is within
		// this one's limits.
		Assert.Contains("2100-01-02 Date Input", shell.Set("Date Input", "2100-01-02", 1).Text);
	}
}
