// Stand-in for the maker's ACL library (ACL.MUI.Components): the sidebar's menu; the active entry is marked Primary.
using ACL.MUI.Components.MenuClasses;
using ACL.Sys;
using ACL.UI.React;

namespace ACL.MUI.Components;

public class SidebarModule(IMenuElement[] elements, Func<Func<VNode>> content, Action<Func<VNode>> setContent)
{
	private readonly Func<Func<VNode>> Content = content;
	private readonly Action<Func<VNode>> SetContent = setContent;

	public VNode Render() => DOM.Div("sidebar", elements.Select(e => e.Render(this)));

	private static VNode Entry(string title, string icon, bool active, Action onClick) =>
		DOM.Button(title, active ? ButtonType.Primary : ButtonType.Link, onClick).AddClass(icon);

	public class TitleEntry(InternationalString title) : IMenuElement
	{
		public VNode Render(SidebarModule sidebar) => DOM.H3(title);
	}

	public class UserAndLogoutEntry(Func<string> name, string icon, Func<VNode> userMenu, Action logout) : IMenuElement
	{
		public VNode Render(SidebarModule sidebar) => DOM.Row(
			Entry(name(), null, sidebar.Content() == userMenu, () => sidebar.SetContent(userMenu)),
			Entry("Logout", icon, false, logout));
	}

	public class MenuEntry(InternationalString title, string icon, Func<bool> isActive, Action onClick) : IMenuElement
	{
		private readonly Func<VNode> Content;

		public MenuEntry(InternationalString title, string icon, Func<VNode> content) : this(title, icon, null, null) => Content = content;

		public VNode Render(SidebarModule sidebar) =>
			Entry(title, icon, isActive?.Invoke() ?? sidebar.Content() == Content, onClick ?? (() => sidebar.SetContent(Content)));
	}

	public class Divider : IMenuElement
	{
		public VNode Render(SidebarModule sidebar) => new("hr");
	}

	public class ExpandableEntryContainer(InternationalString title, string icon, MenuEntry[] entries) : IMenuElement
	{
		private bool Open;

		public VNode Render(SidebarModule sidebar) =>
			DOM.Div(Entry(title, icon, false, () => Open = !Open), Open ? DOM.Div("sidebar", entries.Select(e => e.Render(sidebar))) : null);
	}
}
