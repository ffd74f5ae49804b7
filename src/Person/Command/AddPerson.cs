/*
 * A command for the Person aggregate with this ID, carrying a PersonInfo payload.
 */
using ACL.ES;

namespace UsageExample.BC.Person.Command;

public record AddPerson(AggregateID<Person> ID, PersonInfo PersonInfo) : AggregateCommand<Person>(ID);
