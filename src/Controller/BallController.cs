/*
 * Renders an add button above a container of numbered balls; each click appends a ball, and every
 * ball's enter animation uses the add button's key object as its reference point.
 */
using ACL.UI.React.ReactComponents;

namespace UsageExample.Controller;

class BallController : IReactComponentController
{
    private class Ball
    {
        public int ID;
    }

    private static readonly object AddButtonKey = new();
    private static readonly NodeAnimation BallAnimation = new() { Enter = new() { RefPoint = AddButtonKey }};

    private List<Ball> Balls = new();

    public VNode Render()
    {
        return DOM.Div(DOM.Button("add", ButtonType.Primary, AddBall).WithKey(AddButtonKey),
            DOM.Div(Styles.BallsContainer, Balls.Select(RenderBall)));
    }

    private VNode RenderBall(Ball ball)
    {
        return DOM.Text(ball.ID.ToString(), Styles.AnimatedBall).WithKey(ball)
            .WithAnimation(BallAnimation);
    }


    private void AddBall()
    {
        // IDs run 1, 2, 3 and so on from the list count, because balls are only ever appended.
        Balls.Add(new() { ID = Balls.Count + 1 });
    }

}
