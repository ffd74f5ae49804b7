/*
 * Lays out labelled rows that compare two info-hover variants and two countdown timers, one aimed
 * at a time of day and one at a fixed date in the current local offset.
 */
using System;
using ACL.MUI.Components;
using static ACL.MUI.DOM;
using ACL.Sys;
using ACL.UI.React;

namespace UsageExample.Controller;

public class InfoController
{
	public VNode Render()
	{
		return Section(
			DOM.Row(
				Text("old version with title abuse"),
				Info("this is the needed information")
			),
			DOM.Row(
				Text("new version only hover"),
				Info2("this is the needed information")
			),
			DOM.Row(
				Text("22:00 Uhr"),
				TimerComponent.Use(new TimeOnly(22, 00))),
			DOM.Row(
				Text("timer to year 2100"),
				TimerComponent.Use(new DateTimeOffset(2100, 1, 1, 0, 0, 0, Time.Now.Offset)))
		);
	}
}
