// Stand-in for the maker's ACL library (ACL.MUI.Components.MenuClasses): an element of the sidebar's menu.
using ACL.UI.React;

namespace ACL.MUI.Components.MenuClasses;

public interface IMenuElement
{
	VNode Render(SidebarModule sidebar);
}
