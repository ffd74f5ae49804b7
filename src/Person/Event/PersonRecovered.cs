/*
 * An event raised for one Person aggregate whose only data is that aggregate's ID.
 */
using ACL.ES;

namespace UsageExample.BC.Person.Event;

public record PersonRecovered(AggregateID<Person> ID) : AggregateEvent<Person>(ID);
