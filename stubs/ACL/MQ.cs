// Stand-in for the maker's ACL library (ACL.MQ): commands, sent straight to the in-memory event store.
namespace ACL.MQ;

public interface ICommand
{
	internal void Send();
}

public class CommandAction(ICommand command, Action<Exception> onError, Action onSuccess)
{
	internal void Execute()
	{
		command.Send();
		onSuccess();
	}
}
