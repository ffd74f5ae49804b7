/*
 * Gives a calendar component a test that is true on even days of the month, a match against
 * Selection, and a setter for Selection, then prints Selection.
 */
using ACL.MUI.Components;

namespace UsageExample.Controller;

public class CalendarController : IReactComponentController
{
    public DateOnly Selection; 

    public VNode Render()
    {
        return DOM.Div(
            CalendarComponent.Use(
                d => d.Day % 2 == 0,
                d => Selection == d,
                d => Selection = d
                ),
            DOM.Text(Selection.ToString())
            );
    }
}
