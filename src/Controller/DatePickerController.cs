/*
 * Exercises date and time inputs with no limit, only a lower limit, only an upper limit, or both.
 * The four date inputs are all bound to Date3 and the four time inputs to Time, so each group
 * reads and writes one shared value.
 */
using UsageExample.BC.Person;
using UsageExample.BC.Person.Command;
using ACL.ES;

namespace UsageExample.Controller;

public class DatePickerController : IReactComponentController
{
    private DateOnly Date;
    DateOnly Date2;
    DateOnly Date3;

    TimeOnly Time;

    public VNode Render()
    {

        return DOM.Section(
         DOM.Text(Date2.ToString("yyyy-MM-dd")),
         DOM.Text(Date3.ToString("yyyy-MM-dd")),
         DOM.DateInput("Date Input", Date3, d => Date3 = d, Styles.W12C),
         DOM.DateInput("Date Input", Date3, d => Date3 = d, Styles.W12C, new(1900, 01, 01)),
         DOM.DateInput("Date Input", Date3, d => Date3 = d, Styles.W12C,  DateUpperLimit: new(2100, 01, 01)),
         DOM.DateInput("Date Input", Date3, d => Date3 = d, Styles.W12C, new(1900, 01, 01), new(2100, 01, 01)),
         DOM.Text(Time.ToString()),
         DOM.TimeInput("Time Input", Time, t => Time = t, Styles.W12C),
         DOM.TimeInput("Time Input", Time, t => Time = t, Styles.W12C, new TimeOnly(9, 0)),
         DOM.TimeInput("Time Input", Time, t => Time = t, Styles.W12C, TimeUpperLimit: new TimeOnly(18, 0)),
         DOM.TimeInput("Time Input", Time, t => Time = t, Styles.W12C, new TimeOnly(9, 0), new TimeOnly(18, 0))
        );
    
    }

}
