// Stand-in for Stimulsoft.Report.Components: the page, its bands and their texts; only what SimpleSLReport calls.
namespace Stimulsoft.Report.Components
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Stimulsoft.Base.Drawing;

    public class StiPage
    {
        private readonly List<StiBand> _components = new List<StiBand>();

        /// <summary>
        /// Width in cm: A4 less 1 cm margins.
        /// </summary>
        public double Width { get; set; } = 19;

        public List<StiBand> Components { get { return this._components; } }
    }

    public abstract class StiBand
    {
        public double Height { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Holds only StiText here, whereas a band in Stimulsoft can hold components of any kind.
        /// </summary>
        public List<StiText> Components { get; private set; } = new List<StiText>();

        /// <summary>
        /// A copy of the band whose texts show the item.
        /// </summary>
        internal StiBand Render(object item)
        {
            StiBand band = (StiBand)this.MemberwiseClone();
            band.Components = this.Components.Select(t => t.Render(item)).ToList();
            return band;
        }
    }

    public class StiHeaderBand : StiBand
    {
    }

    public class StiDataBand : StiBand
    {
        public string BusinessObjectGuid { get; set; }
    }

    public class StiExpression
    {
        public string Value { get; set; }
    }

    public class StiText
    {
        public StiText(RectangleD clientRectangle)
        {
            this.ClientRectangle = clientRectangle;
        }

        public RectangleD ClientRectangle { get; set; }

        public StiTextHorAlignment HorAlignment { get; set; }

        public StiVertAlignment VertAlignment { get; set; }

        public StiBrush Brush { get; set; }

        public StiExpression Text { get; private set; } = new StiExpression();

        public string Name { get; set; }

        public StiBorder Border { get; private set; } = new StiBorder();

        public bool CanGrow { get; set; }

        public bool CanBreak { get; set; }

        /// <summary>
        /// A copy whose {ObjectName.Property.Path} expressions are replaced by the item's values along the path.
        /// </summary>
        internal StiText Render(object item)
        {
            StiText text = (StiText)this.MemberwiseClone();
            text.Text = new StiExpression();
            // Only {Object.Property.Path} lookups are filled in here, read by reflection, whereas
            // Stimulsoft evaluates the text in braces as a full expression.
            text.Text.Value = Regex.Replace(this.Text.Value, @"\{([^{}]*)\}", m =>
            {
                object value = item;
                foreach (string property in m.Groups[1].Value.Split('.').Skip(1))
                {
                    value = value == null ? null : value.GetType().GetProperty(property).GetValue(value, null);
                }

                return value == null ? string.Empty : value.ToString();
            });
            return text;
        }
    }
}
