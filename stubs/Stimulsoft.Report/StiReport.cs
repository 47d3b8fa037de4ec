// Stand-in for Stimulsoft.Report's report and dictionary: only the members that SimpleSLReport calls.
namespace Stimulsoft.Report
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Stimulsoft.Report.Components;

    public class StiBusinessObject
    {
        public object Value { get; set; }

        public string Guid { get; set; }
    }

    public class StiDictionary
    {
        private readonly Dictionary<string, StiBusinessObject> _businessObjects = new Dictionary<string, StiBusinessObject>();

        public Dictionary<string, StiBusinessObject> BusinessObjects { get { return this._businessObjects; } }

        /// <summary>
        /// Gives each registered business object a Guid.
        /// </summary>
        public void SynchronizeBusinessObjects()
        {
            foreach (StiBusinessObject businessObject in this._businessObjects.Values)
            {
                businessObject.Guid = Guid.NewGuid().ToString();
            }
        }
    }

    public class StiReport
    {
        private readonly List<StiPage> _pages = new List<StiPage> { new StiPage() };

        private readonly StiDictionary _dictionary = new StiDictionary();

        public string ReportName { get; set; }

        public List<StiPage> Pages { get { return this._pages; } }

        public StiDictionary Dictionary { get { return this._dictionary; } }

        public List<StiPage> RenderedPages { get; private set; }

        public void RegBusinessObject(string category, string name, object value)
        {
            // The category argument is ignored here, whereas Stimulsoft files business objects
            // under their category in the dictionary.
            this._dictionary.BusinessObjects[name] = new StiBusinessObject { Value = value };
        }

        /// <summary>
        /// Lays out each page: its header bands once, its data bands once for each item of their business object.
        /// </summary>
        public void Render()
        {
            this.RenderedPages = new List<StiPage>();
            foreach (StiPage page in this._pages)
            {
                StiPage rendered = new StiPage();
                foreach (StiBand band in page.Components)
                {
                    StiDataBand dataBand = band as StiDataBand;
                    if (dataBand == null)
                    {
                        // Header and other non-data bands are passed on as they are, with their
                        // texts left unevaluated, whereas Stimulsoft evaluates expressions in
                        // every band.
                        rendered.Components.Add(band);
                        continue;
                    }

                    StiBusinessObject data = this._dictionary.BusinessObjects.Values.First(b => b.Guid == dataBand.BusinessObjectGuid);
                    foreach (object item in (IEnumerable)data.Value)
                    {
                        rendered.Components.Add(band.Render(item));
                    }
                }

                this.RenderedPages.Add(rendered);
            }
        }
    }
}
