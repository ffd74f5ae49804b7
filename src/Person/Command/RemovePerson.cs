/*
 * Command to remove the Person aggregate with this ID, stating why.
 */
using ACL.ES;

namespace UsageExample.BC.Person.Command;

public record RemovePerson(AggregateID<Person> ID, string Reason) : AggregateCommand<Person>(ID);
