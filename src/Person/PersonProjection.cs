/*
 * Builds a read model of people from person events, keyed by aggregate ID. Each On handler updates
 * one PersonEntry; entries can be looked up by ID or enumerated. Removing and disabling only set
 * flags, so entries stay counted and listed.
 */
using System.Collections;
using System.Collections.Generic;
using ACL.ES;
using ACL.MQ;
using UsageExample.BC.Person.Event;

namespace UsageExample.BC.Person;

public class PersonProjection : Projection<PersonProjection>, IEnumerable<PersonProjection.PersonEntry>
{
	private readonly Dictionary<AggregateID<Person>, PersonEntry> Dict = new ();
	
	public class PersonEntry
	{
		public AggregateID<Person> PersonID { get; }
		
		public PersonInfo Info { get; internal set; }
		
		public bool IsDisabled { get; internal set; }
		
		public bool IsRemoved { get; internal set; }
		
		public PersonEntry(AggregateID<Person> id, PersonInfo info)
		{
			PersonID = id;
			Info = info;
		}
	}

	/// <summary>
	/// Returns null for an unknown ID rather than throwing.
	/// </summary>
	public PersonEntry this[AggregateID<Person> id] => Dict.GetValueOrDefault(id);
	
	IEnumerator<PersonEntry> IEnumerable<PersonEntry>.GetEnumerator() => Dict.Values.GetEnumerator();

	IEnumerator IEnumerable.GetEnumerator() => Dict.Values.GetEnumerator();

	public int Count => Dict.Count;

	private void On(PersonAdded @event)
	{
		// Dictionary.Add throws if a second PersonAdded arrives for the same ID.
		Dict.Add(@event.ID, new PersonEntry(@event.ID, @event.PersonInfo));
	}
	
	private void On(PersonChanged @event)
	{
		// This and the handlers below index directly, so they throw KeyNotFoundException unless
		// PersonAdded for that ID came first.
		Dict[@event.ID].Info = @event.PersonInfo;
	}

	private void On(PersonDisabled @event)
	{
		Dict[@event.ID].IsDisabled = true;
	}
	
	private void On(PersonEnabled @event)
	{
		Dict[@event.ID].IsDisabled = false;
	}

	private void On(PersonRemoved @event)
	{
		Dict[@event.ID].IsRemoved = true;
	}
	
	private void On(PersonRecovered @event)
	{
		Dict[@event.ID].IsRemoved = false;
	}
}
