/*
 * Each test starts a fresh Shell, the program served on its own loopback port in the sidebar or
 * topbar layout, and moves through it by clicking labels and typing into inputs. It then checks
 * the returned HTML (Page) or its tag-free Text. Some tests also read the static
 * Projection<PersonProjection>.Instance to see what a command stored. The calendar and timer tests
 * work from the machine's current date and clock, so their expected strings are computed at run
 * time.
 */
using System.Text.RegularExpressions;
using ACL.ES;
using UsageExample.BC.Person;

namespace UsageExample.Tests;

public class ComponentTests
{
	[Fact]
	public void CalendarPicksOnlyEvenDaysAndTurnsTheMonth()
	{
		var shell = new Shell("sidebar").Click("Calendar");
		// CanClick needs an element with name="e" whose text is exactly the label. Day 4 has one
		// and day 5 does not, so only even days are offered.
		Assert.True(shell.CanClick("4"));
		Assert.False(shell.CanClick("5"));
		// This is the 4th of the current month: today's date moved back by (Day - 4) days. For
		// example, on the 17th, AddDays(-13) lands on the 4th.
		var fourth = DateOnly.FromDateTime(DateTime.Today).AddDays(4 - DateTime.Today.Day);
		// After the click, the button for 4 carries "Primary Regular", and the picked date follows
		// it in DateOnly's current-culture format.
		Assert.Matches($@"class=""Primary Regular"">4<.*{Regex.Escape(fourth.ToString())}", shell.Click("4").Page);
		// Shell keeps its state between calls, so "<" moves back one month from the starting
		// month.
		Assert.Contains(fourth.AddMonths(-1).ToString("MMMM yyyy"), shell.Click("<").Text);
		// Starting one month back, two ">" clicks end one month past the starting month.
		Assert.Contains(fourth.AddMonths(1).ToString("MMMM yyyy"), shell.Click(">").Click(">").Text);
	}

	[Fact]
	public void ModalsOpenAndClose()
	{
		var shell = new Shell("topbar").Click("Modal");
		Assert.DoesNotContain("body1", shell.Page);
		// The XL modal opens as a dialog with classes XL and transparent: its fat title comes
		// first and body5 appears after it.
		Assert.Matches(@"<dialog open="""" class=""XL transparent""><h2>Modal Title is fat</h2>.*body5", shell.Click("Open XL Modal").Page);
		Assert.DoesNotContain("body1", shell.Click("Close").Page);
		Assert.Contains("Small transparent", shell.Click("Open Small Modal").Page);
		Assert.DoesNotContain("body1", shell.Click("Cancel").Page);
	}

	[Fact]
	public void TabsSwitchTheirContent()
	{
		var shell = new Shell("topbar").Click("Tabs");
		// Whitespace collapses in Text, so the last tab header, name3, is followed directly by the
		// first tab's content, text1.
		Assert.Contains("name3 text1", shell.Text);
		Assert.Contains("name3 text2", shell.Click("name2").Text);
		Assert.Contains("name3 text3", shell.Click("name3").Text);
	}

	[Fact]
	public void TableShowsTenRowsUnderNineHeaders()
	{
		var page = new Shell("topbar").Click("Table").Page;
		// There are nine header cells.
		Assert.Equal(9, Regex.Matches(page, "<th").Count);
		// The 11 "<tr" matches are the header row plus ten data rows.
		Assert.Equal(11, Regex.Matches(page, "<tr").Count);
		// The age header has a fixed width of 3.5em. Cloe's row puts her age, 16, in the cell
		// right after her name.
		Assert.Matches(@"<th style=""width:3.5em"">age</th>.*<td><span>Cloe</span></td><td><span>16</span>", page);
	}

	[Fact]
	public void PagerShowsOnePageAtATimeUpToTheLast()
	{
		var shell = new Shell("sidebar").Click("Pagination");
		// Each page shows its own letter three times, followed by the page buttons 1 2 3.
		Assert.Contains("a a a 1 2 3", shell.Text);
		Assert.Contains("b b b 1 2 3", shell.Click("2").Text);
		Assert.Contains("c c c 1 2 3", shell.Click("3").Text);
	}

	[Fact]
	public void DropdownsPickTheirItemsAndRunTheirActions()
	{
		var shell = new Shell("sidebar").Click("Expandable").Click("Dropdown");
		Assert.Contains("this is the reference this is the popper", shell.Text);
		// Clicking "label" opens the list so that its items appear.
		Assert.Contains("item4 item5", shell.Click("label").Text);
		Assert.Matches(@"item3 caption this is the body", shell.Click("item3").Click("caption").Text);
		// Picking item3 closed the list again.
		Assert.DoesNotContain("item4", shell.Text);
		// The first ☰ menu runs Do2, whose output ends up just before the footer.
		Assert.EndsWith("Do2 FooterTestStuff ", shell.Click("☰").Click("Do2").Text);
		// The second ☰ (nth 1) runs Do1. Its response is a file, so Post records the content type
		// and fetches the page again by GET.
		shell.Click("☰", 1).Click("Do1");
		Assert.Equal("application/pdf", shell.ContentType);
		Assert.EndsWith("Command FooterTestStuff ", shell.Text);
		// Besides the PDF, Do1 has stored a person in the projection.
		Assert.Contains(Projection<PersonProjection>.Instance, p => p.Info is { FirstName: "name1", LastName: "name2", Bio: "bio" });
		// In the Form list, that person shows two checked boxes.
		Assert.Contains("name1 name2 ☑ ☑", shell.Click("Form").Text);
	}

	[Fact]
	public void SearchOffersTheMatchesAndShowsThePickedPerson()
	{
		// Typing "ian" lists the three Ians, and a second field with the same label then appears.
		// The later calls type into that second field.
		var shell = new Shell("topbar").Click("Search").Set("Select Person", "ian");
		Assert.Contains("Select Person ▾ Ian Asser Ian Kurber Ian Glass Select Person", shell.Text);
		Assert.Contains("▾ Ian Glass FooterTestStuff", shell.Set("Select Person", "glassy", 1).Text);
		// A search with no match leaves nothing between ▾ and the footer.
		Assert.Contains("▾ FooterTestStuff", shell.Set("Select Person", "nobody", 1).Text);
		Assert.Contains("▾ Nick Fury Oscar Lobesco", shell.Set("Select Person", "", 1).Text);
		// The result button's label is split over several spans, which Click's pattern cannot
		// match. So the button's numeric value is read from the row whose spans read Ian then
		// Glass, and it is posted as e directly.
		shell.Post(("e", Regex.Matches(shell.Page, @"value=""(\d+)"" class=""Link""><div class=""row""><span>Ian</span><span>Glass")[0].Groups[1].Value));
		// The picked person is now shown in the top bar, after Home, the user name and Logout.
		Assert.Matches(@"^ Home Alex Logout Ian Glass Select Person", shell.Text);
	}

	[Fact]
	public void TimersCountDownFromNow()
	{
		var text = new Shell("sidebar").Click("Expandable").Click("InfoBox").Text;
		// This is the time until 22:00 today. If 22:00 has passed, one day is added so that it
		// counts to tomorrow's 22:00. For example, at 23:00 it is -1h, which becomes 23h, so Days
		// is 0.
		var untilTen = DateTime.Today.AddHours(22) - DateTime.Now;
		Assert.Contains($"22:00 Uhr {(untilTen < TimeSpan.Zero ? untilTen.Add(TimeSpan.FromDays(1)) : untilTen).Days}.", text);
		Assert.Contains($"timer to year 2100 {(new DateTime(2100, 1, 1) - DateTime.Now).Days}.", text);
	}
}
