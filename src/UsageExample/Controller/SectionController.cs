/*
 * Lays out rows of gray sections labelled with their size name, where MakeSection lazily yields
 * the requested number of equal-sized sections.
 */
using System.Collections.Generic;
using System.Linq;
using ACL.MUI;
using ACL.UI.React;

namespace UsageExample.Controller;

public class SectionController
{
	public VNode Render()
	{
		return DOM.Section(
			DOM.Row(MakeSection(4, SectionSize._1)),
			DOM.Row(MakeSection(3, SectionSize._2)),
			DOM.Row(MakeSection(2, SectionSize._3)),
			DOM.Row(MakeSection(1, SectionSize._6)),
			DOM.Row(MakeSection(2, SectionSize._2).Concat(MakeSection(1, SectionSize._4))),
			DOM.Row(MakeSection(1, SectionSize._1).Concat(MakeSection(1, SectionSize._5)))
		);
	}

	private static IEnumerable<VNode> MakeSection(int amount, SectionSize sectionSize)
	{
		for (var i = 0; i < amount; i++) yield return DOM.Section(sectionSize, DOM.Text(sectionSize.ToString())).WithCustomStyle("background-color: gray");
	}
}
