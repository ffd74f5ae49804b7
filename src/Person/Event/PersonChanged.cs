/*
 * Event recording new details for an existing person aggregate.
 */
using ACL.ES;
using ACL.Sys.Local;

namespace UsageExample.BC.Person.Event;

public record PersonChanged(AggregateID<Person> ID, PersonInfo PersonInfo) : AggregateEvent<Person>(ID);
