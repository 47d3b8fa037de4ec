/*
 * Shows a sample report on load: the constructor builds five Entity_Type items with ever longer
 * names and hands them to ListPrintingModel with no column map, so the columns come from the
 * entity's attributes, and the rendered report goes to stiViewer.
 */
namespace SimpleSLReport
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;

    public partial class MainPage
    {
        public MainPage()
        {
            InitializeComponent();

            ShowSampleReport();
        }

        private void ShowSampleReport()
        {
            List<Entity_Type> l = new List<Entity_Type>();

            l.Add(new Entity_Type { Id = 1, Name = "Some name", LastModifiedOn = DateTime.Now });
            l.Add(new Entity_Type { Id = 2, Name = "Some long name", LastModifiedOn = DateTime.Now });
            l.Add(new Entity_Type { Id = 3, Name = "Some longer name", LastModifiedOn = DateTime.Now });
            l.Add(new Entity_Type { Id = 4, Name = "Some much longer name", LastModifiedOn = DateTime.Now });
            // This name is long enough to make its data cells grow in height.
            l.Add(new Entity_Type { Id = 5, Name = "Very very very very very very very very very very very very very very very very long name", LastModifiedOn = DateTime.Now });

            ListPrintingModel lpm = new ListPrintingModel();
            this.stiViewer.Report = lpm.CreateReport(l, null, null);
        }
    }
}
