/*
 * Turns person commands into events and folds events back into aggregate state. Each private On
 * handler takes one command and yields the events it produces; only adding a person checks its
 * input. Apply accepts the six person event types and throws for any other type.
 */
using System;
using System.Collections.Generic;
using ACL.ES;
using ACL.MQ;
using ACL.Sys;
using ACL.Units;
using UsageExample.BC.Person.Command;
using UsageExample.BC.Person.Event;

namespace UsageExample.BC.Person;

public class Person : AggregateRoot<Person>
{
	private bool IsExisting;
	
    private IEnumerable<IInfrastructureEvent> On(AddPerson cmd)
    {
		// Because this handler is an iterator, both name checks run only when the returned
		// sequence is first enumerated, not when On is called.
		if (String.IsNullOrWhiteSpace(cmd.PersonInfo.FirstName)) throw new BCException<Person>("First name can not be empty!", cmd.ID);
		if (String.IsNullOrWhiteSpace(cmd.PersonInfo.LastName)) throw new BCException<Person>("Last name can also not be empty!", cmd.ID);
		yield return new PersonAdded(cmd.ID, cmd.PersonInfo);
	}
	
    private IEnumerable<IInfrastructureEvent> On(ChangePerson cmd)
    {
		yield return new PersonChanged(cmd.ID, cmd.PersonInfo);
	}
	
    private IEnumerable<IInfrastructureEvent> On(DisablePerson cmd)
    {
		yield return new PersonDisabled(cmd.ID);
	}
	
    private IEnumerable<IInfrastructureEvent> On(EnablePerson cmd)
    {
		yield return new PersonEnabled(cmd.ID);
	}
	
    private IEnumerable<IInfrastructureEvent> On(RemovePerson cmd)
    {
		yield return new PersonRemoved(cmd.ID, cmd.Reason);
	}
	
    private IEnumerable<IInfrastructureEvent> On(RecoverPerson cmd)
    {
		yield return new PersonRecovered(cmd.ID);
	}
		
	/// <summary>
	/// PersonAdded is the only event that changes state here; the other five person events are
	/// accepted without effect.
	/// </summary>
	public override void Apply(IEvent @event)
	{
		switch(@event)
		{
			case PersonAdded:
				IsExisting = true;
				break;
				
			case PersonChanged:
			case PersonDisabled:
			case PersonEnabled:
			case PersonRemoved:
			case PersonRecovered:
				break;
		
			// Any event type not listed above ends up here and is rejected.
			default: throw new NotImplementedException();
		}
	}
}
