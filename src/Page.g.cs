// Stands for what Silverlight's markup compiler generates from Page.xaml: a field per x:Name.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Color_3
{
    public partial class Page : UserControl
    {
        internal Canvas LayoutRoot;
        internal Rectangle back;
        internal TextBlock tbAlert;
        internal Slider rSlide;
        internal Slider gSlide;
        internal Slider bSlide;
        internal TextBlock nameTag;
        internal Path star1;
        internal Path star2;
        internal Path star3;
        internal Path star4;
        internal Rectangle myRect;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/Color_3;component/Page.xaml", UriKind.Relative));
            LayoutRoot = (Canvas)FindName("LayoutRoot");
            back = (Rectangle)FindName("back");
            tbAlert = (TextBlock)FindName("tbAlert");
            rSlide = (Slider)FindName("rSlide");
            gSlide = (Slider)FindName("gSlide");
            bSlide = (Slider)FindName("bSlide");
            nameTag = (TextBlock)FindName("nameTag");
            star1 = (Path)FindName("star1");
            star2 = (Path)FindName("star2");
            star3 = (Path)FindName("star3");
            star4 = (Path)FindName("star4");
            myRect = (Rectangle)FindName("myRect");
        }
    }
}
