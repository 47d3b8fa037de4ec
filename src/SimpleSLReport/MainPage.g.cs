// What Silverlight's markup compiler generates from MainPage.xaml, written out because that compiler does not run here.
namespace SimpleSLReport
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Stimulsoft.Report.Viewer;

    public partial class MainPage : UserControl
    {
        internal Grid LayoutRoot;

        internal StiSLViewerControl stiViewer;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SimpleSLReport;component/MainPage.xaml", UriKind.Relative));
            this.LayoutRoot = (Grid)this.FindName("LayoutRoot");
            this.stiViewer = (StiSLViewerControl)this.FindName("stiViewer");
        }
    }
}
