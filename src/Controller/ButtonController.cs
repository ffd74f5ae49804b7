/*
 * Shows a gallery of button types and states at three sizes: medium, then small, then large. Each
 * size group ends with a line reporting the label of the last clicked button. TestString is one
 * field shared by all three groups, so every group's line shows the same value.
 */
using System.Xml.Schema;
using UsageExample.BC.Person;
using UsageExample.BC.Person.Command;

namespace UsageExample.Controller;

public class ButtonController : IReactComponentController
{
    /// <summary>
    /// Shared by every size group. It is null until a button is clicked, and concatenating null
    /// yields an empty string, so the text line first reads just "TestString: ".
    /// </summary>
    private string TestString;

    public VNode Render()
    {
        return DOM.Section(
            RenderBtns(MUI.DOM.Size.Medium),
            RenderBtns(MUI.DOM.Size.Small),
            RenderBtns(MUI.DOM.Size.Large));
    }

    /// <summary>
    /// Builds three rows: solid types with their disabled variants, enabled outline types, and
    /// disabled outline types. The size argument is passed to every button in all three rows.
    /// </summary>
    private VNode RenderBtns(MUI.DOM.Size size)
    {

        return DOM.Section(
            DOM.Row(
                DOM.Button("Primary", ButtonType.Primary, () => TestString = "Primary", size: size),
                DOM.Button("Success", ButtonType.Success, () => TestString = "Success", size: size),
                DOM.Button("Disabled Primary", ButtonType.Primary, () => TestString = "Disabled", enabled: false, size: size),
                DOM.Button("Danger!", ButtonType.Danger, () => TestString = "Danger", size: size),
                DOM.Button("Disabled Danger", ButtonType.Danger, () => TestString = "Disabled", enabled: false, size: size),
                DOM.Button("Attention!", ButtonType.Attention, () => TestString = "Attention", size: size),
                DOM.Button("Disabled Attention", ButtonType.Attention, () => TestString = "Disabled", enabled: false, size: size),
                DOM.Button("Link", ButtonType.Link, () => TestString = "Link", enabled: true, size: size),
                DOM.Button("Link", ButtonType.Link, () => TestString = "LinkDisabled", enabled: false, size: size)
            ),
            DOM.Row(
                DOM.Button("Outline Primary", ButtonType.OutlinePrimary, () => TestString = "Primary", size: size),
                DOM.Button("Outline Success", ButtonType.OutlineSuccess, () => TestString = "Success", size: size),
                DOM.Button("Outline Danger!", ButtonType.OutlineDanger, () => TestString = "Danger", size: size),
                DOM.Button("Outline Attention!", ButtonType.OutlineAttention, () => TestString = "Attention", size: size)
            ),
            DOM.Row(

                DOM.Button("Outline Disabled Primary", ButtonType.OutlinePrimary, () => TestString = "Disabled", enabled: false, size: size),
                DOM.Button("Outline Disabled Success", ButtonType.OutlineSuccess, () => TestString = "Success", enabled: false, size: size),
                DOM.Button("Outline Disabled Danger", ButtonType.OutlineDanger, () => TestString = "Disabled", enabled: false, size: size),
                DOM.Button("Outline Disabled Attention", ButtonType.OutlineAttention, () => TestString = "Disabled", enabled: false, size: size)
            ),

            DOM.Text("TestString: " + TestString)
            );
    }
}
