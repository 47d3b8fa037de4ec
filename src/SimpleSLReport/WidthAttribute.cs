/*
 * Attribute carrying a column width that GetColumns reads.
 */
namespace SimpleSLReport
{
    using System;

    [AttributeUsage(System.AttributeTargets.All)]
    public class WidthAttribute : Attribute
    {
        private double _width;

        public double Width { get { return this._width; } set { this._width = value; } }
    }
}
