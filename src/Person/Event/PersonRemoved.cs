/*
 * Event recording that the Person with this ID was removed, and why.
 */
using ACL.ES;

namespace UsageExample.BC.Person.Event;

public record PersonRemoved(AggregateID<Person> ID, string Reason) : AggregateEvent<Person>(ID);
