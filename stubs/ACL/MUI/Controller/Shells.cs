// Stand-in for the maker's ACL library (ACL.MUI.Controller): the two shells, a sidebar and a topbar, around the content.
using ACL.MUI.Components;
using ACL.UI.React;

namespace ACL.MUI.Controller;

public abstract class BaseSidebarController : IReactComponentController
{
	private readonly SidebarModule Sidebar;
	private Func<VNode> FooterContent, RightSidebarContent;

	protected BaseSidebarController() => Sidebar = CreateSidebar();

	protected Func<VNode> Content { get; private set; }

	protected abstract SidebarModule CreateSidebar();

	protected virtual VNode RenderContent() => null;

	protected virtual VNode RenderHeaderContent() => null;

	protected virtual VNode RenderFooterContent() => null;

	protected virtual VNode RenderRightSidebarContent() => null;

	// A footer or right sidebar given here replaces the default one.
	protected void SetContent(Func<VNode> content, Func<VNode> footerContent, Func<VNode> rightSideBarContent) =>
		(Content, FooterContent, RightSidebarContent) = (content, footerContent, rightSideBarContent);

	public VNode Render() => DOM.Div(
		RenderHeaderContent(),
		DOM.Row(Sidebar.Render(), DOM.Div(Content == null ? RenderContent() : Content()), (RightSidebarContent ?? RenderRightSidebarContent)()),
		(FooterContent ?? RenderFooterContent)());
}

public abstract class BaseTopbarController : IReactComponentController
{
	private Func<VNode> FooterContent;

	protected BaseTopbarController()
	{
		Topbar = CreateTopbar();
		Content = Topbar.RenderMenu;
	}

	protected TileMenuModule Topbar { get; }

	protected Func<VNode> Content { get; private set; }

	protected abstract TileMenuModule CreateTopbar();

	protected virtual VNode RenderFooterContent() => null;

	protected void SetContent(Func<VNode> content) => SetContent(content, null);

	protected void SetContent(Func<VNode> content, Func<VNode> footer) => (Content, FooterContent) = (content, footer);

	public VNode Render() => DOM.Div(Topbar.RenderBar(), DOM.Div(Content()), (FooterContent ?? RenderFooterContent)());
}
