// What Silverlight's markup compiler generates from App.xaml, written out because that compiler does not run here.
namespace SimpleSLReport
{
    using System;
    using System.Windows;

    public partial class App : Application
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SimpleSLReport;component/App.xaml", UriKind.Relative));
        }
    }
}
