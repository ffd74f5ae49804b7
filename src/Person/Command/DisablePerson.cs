/*
 * A command that names only its target Person aggregate by ID, with no other data.
 */
using ACL.ES;

namespace UsageExample.BC.Person.Command;

public record DisablePerson(AggregateID<Person> ID) : AggregateCommand<Person>(ID);
