// Stand-in for CommunityToolkit.Maui on net10.0: the drawing-line interface and the line-completed event arguments. Not the package's code.
using Microsoft.Maui.Graphics;
using System.Collections.ObjectModel;

namespace CommunityToolkit.Maui.Core;

public interface IDrawingLine
{
    Color LineColor { get; set; }

    float LineWidth { get; set; }

    ObservableCollection<PointF> Points { get; set; }
}

public class DrawingLineCompletedEventArgs : EventArgs
{
    public DrawingLineCompletedEventArgs(IDrawingLine lastDrawingLine)
    {
        LastDrawingLine = lastDrawingLine;
    }

    public IDrawingLine LastDrawingLine { get; }
}
