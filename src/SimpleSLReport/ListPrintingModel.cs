/*
 * Builds a Stimulsoft list report from a List of Entity_Type: one header band of captions and one
 * data band repeated for each item, with one text cell per column. CreateReport stores the list,
 * its item type and the column headers in fields, and PrepareReport then reads those fields to
 * register the data, lay out the cells from left to right and render the report.
 */
using System.ComponentModel.DataAnnotations;

namespace SimpleSLReport
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Stimulsoft.Base;
    using Stimulsoft.Base.Drawing;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Components;

    public class ListPrintingModel : BasicPrintingModel
    {
        private StiReport _report;

        private List<Entity_Type> _list;
        
        private Type _type;

        private List<HeaderInfo> _headers;

        public override StiReport CreateReport(object o, object[] addObs, Dictionary<string, string> columns)
        {
            // Any other argument yields null. The list must hold at least one item, because the
            // column type is taken from the first item's runtime type.
            if (o != null && o is List<Entity_Type>)
            {
                this._list = (List<Entity_Type>)o;
                this._type = this._list[0].GetType();
                // No entity is passed, so every header value stays null; only names, captions and
                // widths are used.
                this._headers = GetColumns(null, this._type, columns);
                
                _report = new StiReport();

                PrepareReport();

                return this._report;
            }

            return null;
        }

        private void PrepareReport()
        {
            this._report.ReportName = "Report";

            this._report.RegBusinessObject("Data", this._type.Name, this._list);
            // Synchronizing fills the dictionary's business objects, and the data band below looks
            // its entry up by type name to take its Guid.
            this._report.Dictionary.SynchronizeBusinessObjects();

            StiPage page = this._report.Pages[0];

            // Заголовок
            StiHeaderBand hb = new StiHeaderBand();
            hb.Height = 0.5;
            hb.Name = "HeaderBand";
            page.Components.Add(hb);

            // Данные
            StiDataBand dt = new StiDataBand();
            dt.Height = 0.5;
            dt.Name = "DataBand";
            dt.BusinessObjectGuid = this._report.Dictionary.BusinessObjects[this._type.Name].Guid;
            page.Components.Add(dt);

            double pos = 0;
            // The default width splits the page width equally across the columns, aligned to a 0.1
            // grid; it is used only for columns whose Width is 0.
            double w = StiAlignValue.AlignToMinGrid(page.Width / this._headers.Count, 0.1, true);
            int i = 1;
           
            foreach (var header in this._headers)
            {
                // For Entity_Type the widths 1, 4 and 4 place the cells at 0, 1 and 5, ending at
                // 9.
                double width = header.Width == 0 ? w : header.Width;
                StiText hp = new StiText(new RectangleD(pos, 0, width, 0.5));
                hp.HorAlignment = StiTextHorAlignment.Center;
                hp.VertAlignment = StiVertAlignment.Center;
                hp.Brush = new StiSolidBrush(System.Windows.Media.Color.FromArgb(255, 191, 191, 191));
                hp.Text.Value = header.UIName;
                hp.Name = "HeaderText" + i;

                // Inner cells draw top, bottom and left so that neighbours share one line; the
                // last cell draws all sides to close the right edge.
                if (i < this._headers.Count)
                {
                    hp.Border.Side = StiBorderSides.Top | StiBorderSides.Bottom | StiBorderSides.Left;
                }
                else
                {
                    hp.Border.Side = StiBorderSides.All;
                }

                hb.Components.Add(hp);

                StiText tp = new StiText(new RectangleD(pos, 0, width, 0.5));

                tp.VertAlignment = StiVertAlignment.Center;
                // An expression such as {Entity_Type.Name} prints that property of the current
                // item.
                tp.Text.Value = "{" + this._type.Name + "." + header.Name + "}";
                tp.Name = "DataText" + i;

                if (i < this._headers.Count)
                {
                    tp.Border.Side = StiBorderSides.Left | StiBorderSides.Bottom;
                }
                else
                {
                    // Data cells leave out the top edge because the cell above already draws that
                    // line.
                    tp.Border.Side = StiBorderSides.All ^ StiBorderSides.Top;
                }

                // Long values, such as the last sample name, can make the row taller and can split
                // across pages.
                tp.CanGrow = true;
                tp.CanBreak = true;

                dt.Components.Add(tp);

                pos += width;
                i++;
            }
            
            // The report is rendered here, so CreateReport returns it already built.
            this._report.Render();
        }
    }
}
