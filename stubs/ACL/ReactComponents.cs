// Stand-in for the maker's ACL library (ACL.UI.React.ReactComponents): the renderer marks an entering node, no animation engine.
namespace ACL.UI.React.ReactComponents;

public class NodeAnimation
{
	public EnterAnimation Enter;
}

public class EnterAnimation
{
	public object RefPoint;
}
