/*
 * Builds the application's top bar as a tile menu whose tiles each switch the displayed content to
 * one demo controller's Render method. A user tile shows the current Name and offers a logout that
 * overwrites it. Each controller is created once per TopbarController, so repeated clicks on a
 * tile reuse the same instance. The footer is a fixed styled text node.
 */
using ACL.MQ;
using ACL.MUI;
using ACL.MUI.Components;
using ACL.MUI.Controller;
using ACL.Sys;
using ACL.Sys.Local;
using ACL.UI.React;

namespace UsageExample.Controller;

public class TopbarController : BaseTopbarController
{
	/// <summary>
	/// Read through the lambda passed to the user tile, so the tile gets whatever value Name holds
	/// when it is called, including "Logged Out" after logout.
	/// </summary>
	private string Name = "Alex";

	/// <summary>
	/// Shared by the user menu action and the Form tile, so both open the same FormController
	/// instance.
	/// </summary>
	private readonly FormController FormController         = new ();
	private readonly ButtonController ButtonController     = new ();
	private readonly DropdownController DropdownController = new ();
	private readonly ModalController ModalController       = new ();
	private readonly CalendarController CalendarController = new ();
	private readonly TableController TableController       = new ();
	private readonly DatePickerController DatePickerController = new ();
	private readonly TabController TabController           = new ();
	private readonly SectionController SectionController   = new ();
	private readonly InputController InputController       = new ();
	private readonly InfoController InfoController         = new ();
	private readonly BallController BallController         = new ();
	private readonly ImageController ImageController      = new ();
	private readonly SearchController SearchController    = new ();
	
	/// <summary>
	/// Renders a fixed text node, with its background colour given as an inline style string rather
	/// than a style class.
	/// </summary>
	protected override VNode RenderFooterContent() => DOM.Text("FooterTestStuff").WithCustomStyle("background-color: aliceblue;");

	/// <summary>
	/// The first argument routes every tile's content change into SetContent. The final user-tile
	/// lambda is true only while Content is the same delegate as Topbar.RenderMenu. The Form tile
	/// calls SetContent with the form renderer plus a second renderer that adds a button. The two
	/// "Modal" tiles share ModalController, and the badge tile's count lambda always returns 5.
	/// </summary>
	protected override TileMenuModule CreateTopbar() =>
		new TileMenuModule(
			newContent => SetContent(newContent),
			new TileMenuModule.UserAndLogoutTile(() => Name,
                                                 "fas fa-sign-out-alt",
                                                 userMenuAction: FormController.Render,
												 logoutAction: () => Name = "Logged Out",
												 () => Content == Topbar.RenderMenu),
			new TileMenuModule.TileEntryRow(
				new TileMenuModule.TileEntry(
					InternationalString.T("Form"), "fas fa-user-alt",
					() => SetContent(
						FormController.Render,
						() => DOM.Button("I am some button")),
					null),
					
				new TileMenuModule.TileEntry(
					InternationalString.T("Buttons"), "fas fa-list-ul",
					ButtonController.Render,
					null),
				
				new TileMenuModule.TileEntry(
					InternationalString.T("Calendar"), "fas fa-list-ul",
					CalendarController.Render,
					null)
			),
			new TileMenuModule.TileEntryRow(
				new TileMenuModule.TileEntry(
					InternationalString.T("Modal"), "fas fa-list-ul",
					ModalController.Render,
					null),
					
				new TileMenuModule.BadgeTile(
					InternationalString.T("Modal"), "fas fa-list-ul",
					ModalController.Render,
					() => 5,
					null),
					
				new TileMenuModule.TileEntry(
					InternationalString.T("Ball"), "fas fa-list-ul",
					BallController.Render,
					null),
					
				new TileMenuModule.TileEntry(
					InternationalString.T("Image"), "fas fa-list-ul",
					ImageController.Render,
					null)
			),
			new TileMenuModule.TileEntryRow(
				new TileMenuModule.TileEntry(
					InternationalString.T("Datepicker"), "fas fa-user-alt",
					DatePickerController.Render,
					null),

				new TileMenuModule.TileEntry(
					InternationalString.T("InfoBox"), "fas fa-user-alt",
					InfoController.Render,
					null),
				
				new TileMenuModule.TileEntry(
					InternationalString.T("Dropdown"), "fas fa-receipt",
					DropdownController.Render,
					null),
					
				new TileMenuModule.TileEntry(
					InternationalString.T("Tabs"), "fas fa-cash-register",
					TabController.Render,
					null),

				new TileMenuModule.TileEntry(
					InternationalString.T("Table"), "fas fa-plane",
					TableController.Render,
					null),

				new TileMenuModule.TileEntry(
					InternationalString.T("Sections"), "fas fa-user-alt",
					SectionController.Render,
					null),
					
					
				new TileMenuModule.TileEntry(
					InternationalString.T("Inputs"), "fas fa-receipt",
					InputController.Render,
					null),
					
				new TileMenuModule.TileEntry(
					InternationalString.T("Search"), "fas fa-magnifying-glass",
					SearchController.Render,
					null)
			));
}
