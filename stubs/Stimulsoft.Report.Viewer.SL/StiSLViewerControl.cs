// Stand-in for Stimulsoft's Silverlight viewer: shows the rendered pages on standard output, a line a band.
namespace Stimulsoft.Report.Viewer
{
    using System;
    using System.Linq;
    using System.Windows.Controls;
    using Stimulsoft.Report.Components;

    public class StiSLViewerControl : UserControl
    {
        private StiReport _report;

        public StiReport Report
        {
            get
            {
                return this._report;
            }
            set
            {
                this._report = value;
                foreach (StiPage page in value.RenderedPages)
                {
                    foreach (StiBand band in page.Components)
                    {
                        Console.WriteLine(string.Join(" | ", band.Components.Select(t => t.Text.Value)));
                    }
                }
            }
        }
    }
}
