// Stand-in for the maker's ACL library (ACL.ES): aggregates, events and projections over an in-memory event store.
using System.Reflection;
using ACL.MQ;

namespace ACL.ES;

public interface IEvent;

public interface IInfrastructureEvent : IEvent;

public interface ITransferObject;

public readonly record struct AggregateID<T>(Guid Value)
{
	public static AggregateID<T> Create() => new(Guid.NewGuid());
}

public abstract class AggregateRoot<T>
{
	public abstract void Apply(IEvent @event);
}

public abstract record AggregateEvent<T>(AggregateID<T> ID) : IInfrastructureEvent;

public abstract record AggregateCommand<T>(AggregateID<T> ID) : ICommand where T : AggregateRoot<T>, new()
{
	// Replays the aggregate's events, lets its On(command) decide, then stores and publishes the new events.
	void ICommand.Send()
	{
		var root = new T();
		foreach (var @event in EventStore.Events.Where(e => e is AggregateEvent<T> a && a.ID == ID))
			root.Apply(@event);
		foreach (var @event in ((IEnumerable<IEvent>)EventStore.On(root, this)).ToList())
		{
			root.Apply(@event);
			EventStore.Add(@event);
		}
	}
}

public class BCException<T>(string message, AggregateID<T> id) : Exception(message);

public abstract class Projection<T> where T : Projection<T>, new()
{
	private static T instance;

	public static T Instance => instance ?? Create();

	private static T Create()
	{
		instance = new T();
		EventStore.Events.ForEach(e => EventStore.On(instance, e));
		EventStore.Published += e => EventStore.On(instance, e);
		return instance;
	}
}

internal static class EventStore
{
	internal static readonly List<IEvent> Events = new();

	internal static event Action<IEvent> Published;

	internal static void Add(IEvent @event)
	{
		Events.Add(@event);
		Published?.Invoke(@event);
	}

	// Calls target's own On method for the argument's type, if it has one.
	internal static object On(object target, object argument) =>
		target.GetType().GetMethod("On", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, [argument.GetType()])
			?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, [argument], null);
}
