/*
 * Renders a section with three tabs whose content lambdas produce text, with the selection flags
 * and maximumPages each set on a different item.
 */
using ACL.MUI.Components;
using ACL.MUI;
using ACL.UI.React;

namespace UsageExample.Controller;

public class TabController
{
	public VNode Render()
	{
		return DOM.Section(
			TabComponent.Use(
				new TabComponent.TabItem("name1", () => DOM.Text("text1"), firstSelected:true),
				new TabComponent.TabItem("name2", () => DOM.Text("text2"), maximumPages:3),
				new TabComponent.TabItem("name3", () => DOM.Text("text3"), lastSelected:true)
			)
		);
	}
}
