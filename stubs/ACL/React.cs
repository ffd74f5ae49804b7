// Stand-in for the maker's ACL library (ACL.UI.React): plain nodes for the renderer stand-in, and hook state.
using ACL.UI.React.ReactComponents;

namespace ACL.UI.React;

public interface IReactComponentController
{
	VNode Render();
}

public class VNode(string tag, params IEnumerable<VNode> children)
{
	internal readonly string Tag = tag;
	internal readonly List<VNode> Children = children.ToList();
	internal readonly Dictionary<string, string> Attributes = new();
	internal string Text;
	internal object Key;
	internal NodeAnimation Animation;
	internal Action OnClick;
	internal Action<string> OnChange;
	internal string Value;

	public VNode WithKey(object key)
	{
		Key = key;
		return this;
	}

	public VNode WithCustomStyle(string style)
	{
		Attributes["style"] = style;
		return this;
	}

	public VNode WithAnimation(NodeAnimation animation)
	{
		Animation = animation;
		return this;
	}

	internal VNode AddClass(string name)
	{
		Attributes["class"] = $"{Attributes.GetValueOrDefault("class")} {name}".Trim();
		return this;
	}
}

internal class Ref<T>
{
	internal T Value;
}

// A component's state lives in the slot of its Use call, counted in the order of the calls in a render.
internal static class Hooks
{
	internal static List<object> Slots = new();
	internal static int Index;

	internal static T Use<T>() where T : class, new()
	{
		if (Index == Slots.Count) Slots.Add(null);
		if (Slots[Index] is not T state) Slots[Index] = state = new T();
		Index++;
		return state;
	}
}
