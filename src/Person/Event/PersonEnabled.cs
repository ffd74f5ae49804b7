/*
 * An event of the Person aggregate with this ID, carrying no data beyond that ID.
 */
using ACL.ES;

namespace UsageExample.BC.Person.Event;

public record PersonEnabled(AggregateID<Person> ID) : AggregateEvent<Person>(ID);
