/*
 * Event recording that a person aggregate was disabled, carrying only its ID.
 */
using ACL.ES;

namespace UsageExample.BC.Person.Event;

public record PersonDisabled(AggregateID<Person> ID) : AggregateEvent<Person>(ID);
