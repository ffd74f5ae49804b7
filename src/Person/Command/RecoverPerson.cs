/*
 * A command for one Person aggregate, identified by its ID and carrying nothing else.
 */
using ACL.ES;

namespace UsageExample.BC.Person.Command;

public record RecoverPerson(AggregateID<Person> ID) : AggregateCommand<Person>(ID);
