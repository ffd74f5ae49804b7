/*
 * Event recording that a person was added, with their details.
 */
using ACL.ES;

namespace UsageExample.BC.Person.Event;

public record PersonAdded(AggregateID<Person> ID, PersonInfo PersonInfo) : AggregateEvent<Person>(ID);
