/*
 * Demonstrates popup components: a popper anchored to a reference text, a string dropdown picker
 * that stores the chosen item, an expandable section, and two hamburger menus. The first menu's
 * actions write into TestString directly, while the second menu does so through a command that
 * adds a new person.
 */
using UsageExample.BC.Person.Command;
using UsageExample.BC.Person;
using ACL.MUI.Components;
using ACL.Sys;
using ACL.ES;
using ACL.MQ;

namespace UsageExample.Controller;

public class DropdownController : IReactComponentController
{
    string Selection;

    /// <summary>
    /// Starts as "default" and is overwritten by the first menu's actions and by the lambda given
    /// to the CommandAction. Its value is shown at the bottom of the page.
    /// </summary>
    private string TestString = "default";

    public VNode Render()
    {

        // HTML Structure:
        // div
        //   |- Reference
        //   |- Popper
        

        return DOM.Div(
            DOM.Div(
                PopperComponent.Use(

                    DOM.Text("this is the reference")
                       .WithCustomStyle("margin-left: 200px;"),

                    DOM.Text("this is the popper, which is a bit longer than the reference")

                    ).WithCustomStyle("margin-left: 100px; width: 300px; height: 100px; background-color: aqua;")
            ),
            DOM.Div(
                DropdownPickerComponent<string>.Use("label", new[] { "item1", "item2", "item3", "item4", "item5", "item5", "item5", "item5", "item5", "item5", "item5", "item5", "item5", "item5", "item5", }, s => DOM.Text(s), s => Selection = s)
            ).WithCustomStyle("margin-left: 400px;"),

            MUI.DOM.Text(Selection),


            
            ExpandableComponent.Use("caption", () => DOM.Text("this is the body")),


            DOM.Row(

            DOM.Div(
                DropdownPickerComponent<VNode>.HamburgerMenu(Styles.W12C, new DropdownPickerComponent<VNode>.IOnClick[]
                {
                    new DropdownPickerComponent<VNode>.ActionWrapper("Do1", () => TestString = "Do1", () => null),
                    new DropdownPickerComponent<VNode>.ActionWrapper("Do2", () => TestString = "Do2", () => null),
                    null
                })
                ).WithCustomStyle("margin-left: auto;")),


            DropdownPickerComponent<VNode>.HamburgerMenu(null, new DropdownPickerComponent<VNode>.IOnClick[]
                {
                    new DropdownPickerComponent<VNode>.CommandActionWrapper("Do1", () =>  GetCommandAction(), () => MUI.Tools.GetMimeContent("test.pdf", Array.Empty<byte>())),

                }),
            MUI.DOM.Text(TestString)
           );
    }

    /// <summary>
    /// Calls AggregateID&lt;Person&gt;.Create on each invocation rather than reusing one ID. Every
    /// call builds a new AddPerson command in which most PersonInfo fields are left at their
    /// defaults.
    /// </summary>
    private CommandAction GetCommandAction() => new CommandAction(new AddPerson(AggregateID<Person>.Create(), new PersonInfo("name1", "name2", default, "bio", true, default, default, default, default, default)), null, () => TestString = "Command");
}
