/*
 * Builds the demo app's sidebar navigation. Each menu entry pairs a label and an icon string with
 * the Render method of one demo controller. The SidebarModule gets a getter for Content and a
 * setter that routes the chosen content through SetContent with no footer or right sidebar. The
 * controllers are fields created once, so an entry reuses the same controller instance every time
 * it is picked. The header, footer and right sidebar overrides return fixed styled placeholder
 * nodes. One Inputs entry uses its own handler, which also supplies right sidebar content.
 */
using ACL.MUI.Components;
using ACL.MUI.Components.MenuClasses;
using ACL.MUI.Components.Search;
using ACL.MUI.Controller;
using ACL.MUI;
using ACL.MQ;
using ACL.Sys;
using ACL.UI.React;

namespace UsageExample.Controller;

public class SidebarController : BaseSidebarController
{
	/// <summary>
	/// One instance per demo page, shared by every menu entry that references it; FormController,
	/// for example, backs both the Form entry and the user entry.
	/// </summary>
	private readonly ButtonController ButtonController = new();
	private readonly FormController FormController = new();
	private readonly DropdownController DropdownController = new();
	private readonly ModalController ModalController = new();
	private readonly CalendarController CalendarController = new();
	private readonly PaginationController PaginationController = new();
	private readonly TableController TableController = new();
	private readonly DatePickerController DatePickerController = new();
	private readonly TabController TabController = new();
	private readonly SectionController SectionController = new();
	private readonly InputController InputController = new();
	private readonly InfoController InfoController = new();
	private readonly BallController BallController = new();
	private readonly ImageController ImageController = new();
	private readonly HeaderController HeaderController = new();

	/// <summary>
	/// The user entry reads this through a lambda, so after its logout callback sets it to "Logged
	/// Out", the entry's next read returns the new value.
	/// </summary>
	private string Name = "defaultName";


	protected override VNode RenderContent() => BallController.Render();

	protected override VNode RenderFooterContent()
	{
		return DOM.Text("FooterTestStuff").WithCustomStyle("background-color: aliceblue;");
	}

	protected override VNode RenderHeaderContent()
	{
		return DOM.Div(
			DOM.Text("HeaderTestStuff").WithCustomStyle("background-color: aliceblue;"),
			DOM.Text("HeaderTestStuff").WithCustomStyle("background-color: aliceblue;"),
			DOM.Text("HeaderTestStuff").WithCustomStyle("background-color: aliceblue;")
		);
	}

	protected override VNode RenderRightSidebarContent()
	{
		return DOM.Div().WithCustomStyle("width: 4rem; height: 4rem; background-color: red;");
	}

	/// <summary>
	/// The last two constructor arguments tie the menu to this controller's state: the getter
	/// exposes Content, and the setter clears the footer and right sidebar on every plain menu
	/// selection.
	/// </summary>
	protected override SidebarModule CreateSidebar()
	{
		return new SidebarModule(
			new IMenuElement[]
			{
				new SidebarModule.TitleEntry((InternationalString)"Menu"),
				new SidebarModule.UserAndLogoutEntry(() => Name, "fas fa-sign-out-alt", FormController.Render, () => Name = "Logged Out"),
				new SidebarModule.MenuEntry((InternationalString)"Form", "fas fa-user-alt", FormController.Render),
				new SidebarModule.MenuEntry((InternationalString)"Buttons", "fas fa-list-ul", ButtonController.Render),
				new SidebarModule.MenuEntry((InternationalString)"Calendar", "fas fa-list-ul", CalendarController.Render),
				new SidebarModule.MenuEntry((InternationalString)"Pagination", "fas fa-list-ul", PaginationController.Render),
				new SidebarModule.Divider(),
				new SidebarModule.MenuEntry((InternationalString)"Modal", "fas fa-list-ul", ModalController.Render),
				new SidebarModule.MenuEntry((InternationalString)"Ball", "fas fa-list-ul", BallController.Render),
				new SidebarModule.MenuEntry((InternationalString)"Image", "fas fa-list-ul", ImageController.Render),
				new SidebarModule.MenuEntry((InternationalString)"Header", "fas fa-list-ul", HeaderController.Render),
				new SidebarModule.ExpandableEntryContainer((InternationalString)"Expandable", "fas fa-plane",
					new[]
					{
						new SidebarModule.MenuEntry((InternationalString)"Datepicker", "fas fa-user-alt",
							DatePickerController.Render),
						new SidebarModule.MenuEntry((InternationalString)"InfoBox", "fas fa-user-alt", InfoController.Render),
						new SidebarModule.MenuEntry((InternationalString)"Dropdown", "fas fa-receipt", DropdownController.Render),
						new SidebarModule.MenuEntry((InternationalString)"Tabs", "fas fa-cash-register", TabController.Render),
						new SidebarModule.MenuEntry((InternationalString)"Table", "fas fa-plane", TableController.Render),
					}
				),
				new SidebarModule.MenuEntry((InternationalString)"Sections", "fas fa-user-alt", SectionController.Render),
				new SidebarModule.MenuEntry((InternationalString)"Inputs", "fas fa-receipt", InputController.Render),
				new SidebarModule.MenuEntry((InternationalString)"Inputs", "fas fa-receipt", () => Content == InputController.Render, ShowInputsWithRightSidebar)
			},
			() => Content, newContent => SetContent(newContent, footerContent: null, rightSideBarContent:null));
	}

	/// <summary>
	/// Action of the second Inputs entry, whose predicate tests Content == InputController.Render.
	/// Delegate equality compares target and method, so the test holds after this call sets that
	/// same instance's Render. Unlike the module's setter, this passes a footer that returns null
	/// and a right sidebar that shows "test".
	/// </summary>
	private void ShowInputsWithRightSidebar()
	{
		SetContent(
			InputController.Render,
			() => null,
			() => DOM.Text("test"));
	}
}
