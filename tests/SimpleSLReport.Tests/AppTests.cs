namespace SimpleSLReport.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using Stimulsoft.Report.Components;
    using Stimulsoft.Report.Viewer;
    using Xunit;

    public class AppTests
    {
        [Fact]
        public void StartShowsTheSampleReportInTheViewer()
        {
            App app = new App();
            app.Run();

            var viewer = (StiSLViewerControl)((MainPage)app.RootVisual).FindName("stiViewer");
            var bands = viewer.Report.RenderedPages[0].Components;
            Assert.Equal(new[] { "Id", "Name", "LastModifiedOn" }, bands[0].Components.Select(t => t.Text.Value));
            // One header band plus one band for each of the five sample items gives 6.
            Assert.Equal(6, bands.Count);
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, bands.Skip(1).Select(b => b.Components[0].Text.Value));
            Assert.Equal(
                new[] { "Some name", "Some long name", "Some longer name", "Some much longer name", "Very very very very very very very very very very very very very very very very long name" },
                bands.Skip(1).Select(b => b.Components[1].Text.Value));
        }

        [Fact]
        public void UnhandledErrorIsReportedToTheHostingPage()
        {
            StringWriter error = new StringWriter();
            Console.SetError(error);
            App app = new App();
            // The throw escapes Startup into Run's catch, which raises UnhandledException. Run
            // rethrows unless a handler sets Handled, so this test reaches its assert only if the
            // App handles the error.
            app.Startup += delegate { throw new InvalidOperationException("a \"quoted\" failure"); };

            app.Run();

            // The double quotes in the failure message are expected as single quotes inside the
            // double-quoted script string passed to Eval.
            Assert.Contains("throw new Error(\"Unhandled Error in Silverlight Application a 'quoted' failure", error.ToString());
        }
    }
}
