/*
 * A command whose only data is the ID of the Person aggregate it targets.
 */
using ACL.ES;

namespace UsageExample.BC.Person.Command;

public record EnablePerson(AggregateID<Person> ID) : AggregateCommand<Person>(ID);
