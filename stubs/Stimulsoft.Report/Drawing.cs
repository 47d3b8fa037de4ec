// Stand-in for Stimulsoft.Base and Stimulsoft.Base.Drawing: only the members that SimpleSLReport calls.
namespace Stimulsoft.Base
{
    using System;

    public static class StiAlignValue
    {
        /// <summary>
        /// Aligns the value to a multiple of the grid size, upwards or downwards.
        /// </summary>
        public static double AlignToMinGrid(double value, double gridSize, bool upwards)
        {
            double steps = value / gridSize;
            return (upwards ? Math.Ceiling(steps) : Math.Floor(steps)) * gridSize;
        }
    }
}

namespace Stimulsoft.Base.Drawing
{
    using System;
    using System.Windows.Media;

    public struct RectangleD
    {
        public RectangleD(double x, double y, double width, double height)
        {
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }
    }

    public enum StiTextHorAlignment
    {
        Left,
        Center,
        Right
    }

    public enum StiVertAlignment
    {
        Top,
        Center,
        Bottom
    }

    [Flags]
    public enum StiBorderSides
    {
        None = 0,
        Top = 1,
        Left = 2,
        Right = 4,
        Bottom = 8,
        All = 15
    }

    public class StiBorder
    {
        public StiBorderSides Side { get; set; }
    }

    public abstract class StiBrush
    {
    }

    public class StiSolidBrush : StiBrush
    {
        public StiSolidBrush(Color color)
        {
            this.Color = color;
        }

        public Color Color { get; set; }
    }
}
