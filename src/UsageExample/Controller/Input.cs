/*
 * Renders a demo form section in which most inputs write their value back into a private field
 * through a setter lambda, and the next Render reads it from there. Several controls share one
 * field, so typing into one changes the others on re-render. The rows mix inputs, buttons and text
 * to compare layout and sizes.
 */
using ACL.MUI;
using static ACL.MUI.DOM;
using ACL.MUI.Form;
using ACL.UI.React;
using System;

namespace UsageExample.Controller;

public class InputController
{
	/// <summary>
	/// Starts from "original string" and converts with identity lambdas. It reports an error with a
	/// message unless the text equals "richtig".
	/// </summary>
	private readonly EditField<string> EditField = new (() => "original string", s => s, s => s == "richtig" ? ErroneousState.False : new ErroneousState(true, "der Text muss 'richtig' heißen!"));
	/// <summary>
	/// Null until the first input; all three InputArea sizes share it.
	/// </summary>
	private string InputArea;
	private string Input;

	/// <summary>
	/// 12 minutes 13 seconds. The second TimeSpanInput gets only the Hours and Minutes display
	/// modes.
	/// </summary>
	private TimeSpan TimeSpan = new (0, 12, 13);
	private TimeOnly Time = new (8, 0);
	private DateOnly Date = DateOnly.FromDateTime(DateTime.Now);
	private string Color;

	public VNode Render()
		=> Section(
			ACL.MUI.DOM.InputArea("label", InputArea, s => InputArea=s, Styles.W8C, size: Size.Massive),
			ACL.MUI.DOM.InputArea("label", InputArea, s => InputArea = s, Styles.W8C, size: Size.Small),
			ACL.MUI.DOM.InputArea("label", InputArea, s => InputArea = s, Styles.W8C, size: Size.Regular),
			Row(
				Text(Color),
				InputField("regular input", Color, s => Color = s),
				ColorInput("color input", Color, s => Color = s)),
			Row(
				Text(TimeSpan.ToString()),
				TimeSpanInput("TimeSpan", TimeSpan, t => TimeSpan = t),
				TimeSpanInput("TimeSpan", TimeSpan, t => TimeSpan = t, null, null, null, TimeDisplayModes.Hours | TimeDisplayModes.Minutes)),
			WrappingRow(
				TimeInput("TimeOnly", Time, t => Time = t),
				DateInput("DateOnly", Date, t => Date = t),
				InputField("Input", Input, s => Input = s),
				EditField.RenderWithOldValue("edit field", Styles.W12C),
				Text("some text")
			),
			Row(
				Button("some Button"),
				Button("some Button"),
				Text("some text")
			),
			Row(
				Button("some Button"),
				InputField("label", Input, s => Input = s, Styles.W12C),
				Text("some text"),
				Text("some text2")
			),
			Row(
				Button("some Button"),
				InputField("label", Input, s => Input = s, Styles.W12C),
				Text("some text"),
				Text("some text2")
			),
			Row(
				InputField("label", Input, s => Input = s, Styles.W12C),
				Text("some text"),
				Text("some text2")
			),
			Row(
				InputField("label", Input, s => Input = s, Styles.W12C),
				Text("some text"),
				Text("some text2")
			)
		);
}
