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
            LayoutRoot = (Canvas)this.FindName("LayoutRoot");
            back = (Rectangle)this.FindName("back");
            tbAlert = (TextBlock)this.FindName("tbAlert");
            rSlide = (Slider)this.FindName("rSlide");
            gSlide = (Slider)this.FindName("gSlide");
            bSlide = (Slider)this.FindName("bSlide");
            nameTag = (TextBlock)this.FindName("nameTag");
            star1 = (Path)this.FindName("star1");
            star2 = (Path)this.FindName("star2");
            star3 = (Path)this.FindName("star3");
            star4 = (Path)this.FindName("star4");
            myRect = (Rectangle)this.FindName("myRect");
        }
    }
}
