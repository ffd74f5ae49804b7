/*
 * Renders four buttons, each opening a modal of a different size. All four share the same title,
 * five-line body, and Close and Cancel actions.
 */
using ACL.MUI.Components;
using static ACL.MUI.DOM;
using ACL.UI.React;
using System;

namespace UsageExample.Controller;

public class ModalController
{
	public VNode Render()
	{
		return Div(
			MakeModal(ModalSize.Small, "Small Modal"),
			MakeModal(ModalSize.Regular, "Regular Modal"),
			MakeModal(ModalSize.Large, "Large Modal"),
			MakeModal(ModalSize.XL, "XL Modal")
		);
	}

	private VNode MakeModal(ModalSize modalSize, string title)
	{
		// The body is passed as a lambda, so the component builds it by calling the lambda rather
		// than receiving a ready node.
		return ModalComponent.Use(
			open => Button("Open " + title, ButtonType.Action, open),
			"Modal Title is fat",
			() => RenderModalBody(),
			new[] {
				ModalComponent.Close,
				ModalComponent.Cancel
			},
			modalSize,
			transparent: true
		);
	}

	private VNode RenderModalBody()
	{
		return Div(
			Text("body1"),
			Text("body2"),
			Text("body3"),
			Text("body4"),
			Text("body5")
		);
	}
}
