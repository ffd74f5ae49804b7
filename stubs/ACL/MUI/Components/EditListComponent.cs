// Stand-in for the maker's ACL library (ACL.MUI.Components): entries as a searchable table, each opened in its form to
// save, disable or enable, delete with a reason or recover; a new entry is created and then edited further.
using ACL.MQ;
using ACL.UI.React;

namespace ACL.MUI.Components;

public static class EditListComponent<TEntry, TForm, TId> where TForm : class
{
	public record DisableParams(Func<TForm, bool> IsDisabled, Func<TForm, ICommand> Disable, Func<TForm, ICommand> Enable);

	public record DeleteParams(Func<TEntry, bool> IsDeleted, Func<TForm, string, ICommand> Delete, Func<TForm, ICommand> Recover);

	public record CreateParams(Func<TForm> NewForm, bool CanCreate, Func<ICommand, TId> IdOf, Func<TId, TEntry> EntryOf);

	private class State
	{
		internal TForm Form;
		internal TEntry Entry;
		internal string Query, Reason, Error;
	}

	public static VNode Use(int count, IEnumerable<TEntry> entries, Func<TForm, VNode> renderForm, Func<TEntry, string[]> searchTexts,
		Func<TForm, ICommand> apply, DisableParams disable, DeleteParams delete, CreateParams create, Func<TEntry, TForm> formOf, bool editable,
		params TableComponent<TEntry>.BaseColumn[] columns)
	{
		var state = Hooks.Use<State>();
		void Open(TEntry entry, TForm form) => (state.Entry, state.Form, state.Error) = (entry, form, null);
		// Sends the command, if any, and goes on with its entry; a refusal's message is shown.
		void Send(ICommand command)
		{
			try
			{
				if (command == null) return;
				command.Send();
				var entry = create.EntryOf(create.IdOf(command));
				Open(entry, formOf(entry));
			}
			catch (Exception e)
			{
				state.Error = e.Message;
			}
		}
		var shown = entries.Where(e => string.IsNullOrWhiteSpace(state.Query) || searchTexts(e).Any(t => t?.Contains(state.Query, StringComparison.OrdinalIgnoreCase) == true));
		var form = state.Form;
		var isNew = state.Entry == null;
		return DOM.Div(
			DOM.Row(
				DOM.InputField("Search", state.Query, query => state.Query = query),
				create.CanCreate ? DOM.Button("New", ButtonType.Success, () => Open(default, create.NewForm())) : null,
				DOM.Text($"{count} entries")),
			TableComponent<TEntry>.Render(shown, columns, entry => Open(entry, formOf(entry))),
			form == null ? null : DOM.Section(
				renderForm(form),
				state.Error == null ? null : DOM.Text(state.Error, "error"),
				DOM.Row(
					DOM.Button("Save", ButtonType.Primary, () => Send(apply(form))),
					isNew ? null : disable.IsDisabled(form)
						? DOM.Button("Enable", ButtonType.Success, () => Send(disable.Enable(form)))
						: DOM.Button("Disable", ButtonType.Attention, () => Send(disable.Disable(form))),
					isNew ? null : delete.IsDeleted(state.Entry)
						? DOM.Button("Recover", ButtonType.Success, () => Send(delete.Recover(form)))
						: DOM.Row(DOM.InputField("Reason", state.Reason, reason => state.Reason = reason),
							DOM.Button("Delete", ButtonType.Danger, () => Send(delete.Delete(form, state.Reason)))),
					DOM.Button("Close", ButtonType.Link, () => Open(default, null)))));
	}
}
