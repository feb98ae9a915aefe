// Stands for what Silverlight's markup compiler generates from App.xaml.
using System;
using System.Windows;

namespace Color_3
{
    public partial class App : Application
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/Color_3;component/App.xaml", UriKind.Relative));
        }
    }
}
