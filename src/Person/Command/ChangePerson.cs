/*
 * A command for the Person aggregate with this ID that carries a PersonInfo payload.
 */
using ACL.ES;

namespace UsageExample.BC.Person.Command;

public record ChangePerson(AggregateID<Person> ID, PersonInfo PersonInfo) : AggregateCommand<Person>(ID);
