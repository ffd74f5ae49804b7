/*
 * Shows a demo table: Render hands the fixed ten-row array and a freshly built set of columns to
 * TableComponent<DemoClass>.Use.
 */
using ACL.MUI.Components;
using ACL.UI.React;

namespace UsageExample.Controller;

public class TableController
{
	/// <summary>
	/// Plain data holder for one row; only the column selector lambdas read its fields.
	/// </summary>
	private class DemoClass
	{
		public string Name;
		public string Description;
		public int Age;

		public DemoClass(string name, int age, string description)
		{
			Name = name;
			Age = age;
			Description = description;
		}
	}
	private DemoClass[] Rows = new DemoClass[]
	{
		new DemoClass("Peter", 22, "male"),
		new DemoClass("Petra", 32, "female"),
		new DemoClass("Paul", 23, "male"),
		new DemoClass("Paula", 42, "female"),
		new DemoClass("Alex", 24, "male"),
		new DemoClass("Alexandra", 52, "female"),
		new DemoClass("Chad", 25, "male"),
		new DemoClass("Claire", 62, "female"),
		new DemoClass("Tanner", 26, "male"),
		new DemoClass("Cloe", 16, "female")
	};

	public VNode Render()
	{
		return TableComponent<DemoClass>.Use(Rows, Columns());
	}

	/// <summary>
	/// Each TextColumn takes a header string, a selector that turns a row into text, and a decimal
	/// third argument; the integer 10 converts implicitly. Age becomes text through ToString. The
	/// seven description columns all read the same Description field, so a row such as Petra shows
	/// "female" seven times.
	/// </summary>
	private TableComponent<DemoClass>.BaseColumn[] Columns()
	{
		return new TableComponent<DemoClass>.BaseColumn[]
		{
			new TableComponent<DemoClass>.TextColumn("name", s => s.Name, 10),
			new TableComponent<DemoClass>.TextColumn("age", s => s.Age.ToString(), 3.5m),
			new TableComponent<DemoClass>.TextColumn("desciption", s => s.Description, 12.1m),
			new TableComponent<DemoClass>.TextColumn("desciption2", s => s.Description, 12.1m),
			new TableComponent<DemoClass>.TextColumn("desciption3", s => s.Description, 12.1m),
			new TableComponent<DemoClass>.TextColumn("desciption4", s => s.Description, 12.1m),
			new TableComponent<DemoClass>.TextColumn("desciption5", s => s.Description, 12.1m),
			new TableComponent<DemoClass>.TextColumn("desciption6", s => s.Description, 12.1m),
			new TableComponent<DemoClass>.TextColumn("desciption7", s => s.Description, 12.1m)
		};
	}
}
