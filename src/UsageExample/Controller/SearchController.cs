/*
 * Shows the selected person above two dropdown searches over one fixed list, and both dropdowns
 * write their choice into a shared field that the next Render reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ACL.MUI.Components.Search;
using ACL.MUI;
using ACL.Sys;
using ACL.UI.React;

namespace UsageExample.Controller;

internal class SearchController
{
	private readonly Person[] Data = new[]
	{
		new Person("Nick", "Fury", "Nicky"),
		new Person("Oscar", "Lobesco"),
		new Person("Dirk", "Ferg"),
		new Person("Ian", "Asser"),
		new Person("Niall", "Power"),
		new Person("Owain", "Barry"),
		new Person("Steven", "Stevenson"),
		new Person("Carl", "Rubenstein"),
		new Person("Hans", "Ericsson"),
		new Person("Ian", "Kurber"),
		new Person("Ian", "Glass", "Glassy")
	};

	/// <summary>
	/// Null until a dropdown reports a choice, which is why RenderPerson takes a nullable Person.
	/// </summary>
	private Person SelectedPerson;

	public VNode Render()
	{
		return DOM.Div(
			RenderPerson(SelectedPerson),
			
			DropdownSearchComponent<Person>.Use("Select Person", Data, (p, s) => p.Matches(s), RenderPerson, p => SelectedPerson = p),
			
			DropdownSearchComponent<Person>.Use("Select Person", SearchPerson, RenderPerson, p => SelectedPerson = p)
		);
	}

	private IEnumerable<Person> SearchPerson(string query)
	{
		// Blank or whitespace queries return every person, as Matches would also accept all.
		if(string.IsNullOrWhiteSpace(query))
			return Data;

		return Data.Where(p => p.Matches(query));
	}
	
	private VNode RenderPerson(Person? p)
	{
		// With no selection both texts receive null through the null-conditional access.
		return DOM.Row(
			DOM.Text(p?.FirstName),
			DOM.Text(p?.LastName)
		);
	}

	private record Person(string FirstName, string LastName, string? Nick = null)
	{
		public bool Matches(string query)
		{
			if (string.IsNullOrWhiteSpace(query))
				return true;

			return
				Contains(FirstName) ||
				Contains(LastName) ||
				Contains(Nick);

			// A null Nick yields false, and case is ignored, so "ian" matches both Ians and
			// "glassy" matches Glass.
			bool Contains(string? value) => value?.Contains(query, StringComparison.OrdinalIgnoreCase) ?? false;
		}
	}
}
