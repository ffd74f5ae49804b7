// Stand-in for the maker's ACL library (ACL.MUI.Components): the topbar's tile menu and its bar (home, user, logout).
using ACL.Sys;
using ACL.UI.React;

namespace ACL.MUI.Components;

public class TileMenuModule(Action<Func<VNode>> setContent, TileMenuModule.UserAndLogoutTile user, params TileMenuModule.TileEntryRow[] rows)
{
	public VNode RenderMenu() => DOM.Div(rows.Select(r => DOM.Row(r.Entries.Select(e => e.Render(setContent)))));

	internal VNode RenderBar() => DOM.Row(
		DOM.Button("Home", user.IsHome() ? ButtonType.Primary : ButtonType.Link, () => setContent(RenderMenu)),
		DOM.Button(user.Name(), ButtonType.Link, () => setContent(user.UserMenu)),
		DOM.Button("Logout", ButtonType.Link, user.Logout).AddClass(user.Icon));

	public class UserAndLogoutTile(Func<string> name, string icon, Func<VNode> userMenuAction, Action logoutAction, Func<bool> isHome)
	{
		internal readonly Func<string> Name = name;
		internal readonly string Icon = icon;
		internal readonly Func<VNode> UserMenu = userMenuAction;
		internal readonly Action Logout = logoutAction;
		internal readonly Func<bool> IsHome = isHome;
	}

	public class TileEntryRow(params TileEntry[] entries)
	{
		internal TileEntry[] Entries => entries;
	}

	public class TileEntry(InternationalString title, string icon, Action onClick, Func<bool> isActive)
	{
		private readonly Func<VNode> Content;

		public TileEntry(InternationalString title, string icon, Func<VNode> content, Func<bool> isActive) : this(title, icon, (Action)null, isActive) =>
			Content = content;

		internal virtual VNode Render(Action<Func<VNode>> setContent) =>
			DOM.Button(title, isActive?.Invoke() == true ? ButtonType.Primary : ButtonType.OutlinePrimary, onClick ?? (() => setContent(Content)))
				.AddClass("tile " + icon);
	}

	public class BadgeTile(InternationalString title, string icon, Func<VNode> content, Func<int> badge, Func<bool> isActive)
		: TileEntry(title, icon, content, isActive)
	{
		internal override VNode Render(Action<Func<VNode>> setContent)
		{
			var tile = base.Render(setContent);
			tile.Children.Add(DOM.Text(badge().ToString(), "badge"));
			return tile;
		}
	}
}
