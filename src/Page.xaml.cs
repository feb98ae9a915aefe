/*
 * A colour mixer built from three sliders for red, green and blue. Moving any slider repaints the
 * preview rectangle myRect with the current mix, while clicking the background or one of four
 * stars fills that shape with the mix. All handlers are attached in the Loaded handler, so clicks
 * and slider changes do nothing until it has run. Both painting paths read the three slider values
 * the same way.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Color_3
{
    public partial class Page : UserControl
    {
        public Page()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Attaches one handler per shape and per slider; every shape handler asks
            // getColorBrush for its fill.
            this.back.MouseLeftButtonDown += new MouseButtonEventHandler(this.back_MouseLeftButtonDown);
            this.star1.MouseLeftButtonDown += new MouseButtonEventHandler(this.star1_MouseLeftButtonDown);
            this.star2.MouseLeftButtonDown += new MouseButtonEventHandler(this.star2_MouseLeftButtonDown);
            this.star3.MouseLeftButtonDown += new MouseButtonEventHandler(this.star3_MouseLeftButtonDown);
            this.star4.MouseLeftButtonDown += new MouseButtonEventHandler(this.star4_MouseLeftButtonDown);
            this.rSlide.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.rSlide_ValueChanged);
            this.gSlide.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.gSlide_ValueChanged);
            this.bSlide.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.bSlide_ValueChanged);
        }

        private void star4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Each click gets a new brush, so a star already filled keeps its colour when the
            // sliders move later.
            this.star4.Fill = this.getColorBrush();
        }

        private void star3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.star3.Fill = this.getColorBrush();
        }

        private void star2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.star2.Fill = this.getColorBrush();
        }

        private void star1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.star1.Fill = this.getColorBrush();
        }

        private void bSlide_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Each of the three sliders calls setColor, which reads all three values, so the
            // preview shows the full mix whichever slider moved.
            this.setColor();
        }

        private void gSlide_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.setColor();
        }

        private void rSlide_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.setColor();
        }

        private void back_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.back.Fill = this.getColorBrush();
        }

        /// <summary>
        /// Builds a new opaque brush from the current slider values. The byte cast drops the
        /// fraction, so 200.7 becomes 200, and the alpha is fixed at 0xff.
        /// </summary>
        private SolidColorBrush getColorBrush()
        {
            byte r = (byte)this.rSlide.Value;
            byte g = (byte)this.gSlide.Value;
            byte b = (byte)this.bSlide.Value;

            return new SolidColorBrush(Color.FromArgb(0xff, r, g, b));
        }

        /// <summary>
        /// Repeats the brush computation and applies the result to the preview rectangle only.
        /// </summary>
        private void setColor()
        {
            byte r = (byte)this.rSlide.Value;
            byte g = (byte)this.gSlide.Value;
            byte b = (byte)this.bSlide.Value;

            this.myRect.Fill = new SolidColorBrush(Color.FromArgb(0xff, r, g, b));
        }

    }
}
