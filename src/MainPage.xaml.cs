/*
 * Builds a colour picker from four sliders for alpha, red, green and blue. Each slider's change
 * handler writes its integer value into its own label, calls SetColor to repaint stackPanel1's
 * background from all four sliders, and rewrites textBox1 with the colour as a hex string.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace ChangeColorForms
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            // Alpha 255 with all channels at zero starts the picker at fully opaque black.
            sliderA.Value = 255;
            sliderR.Value = 0;
            sliderG.Value = 0;
            sliderB.Value = 0;
        }

        /// <summary>
        /// Slider values are cast to byte, which drops any fraction, so 127.8 becomes 127.
        /// </summary>
        public void SetColor() //改变颜色
        {
            //获取滑块的参数值
            Color color_stack = Color.FromArgb((byte)sliderA.Value, (byte)sliderR.Value, (byte)sliderG.Value, (byte)sliderB.Value);
            this.stackPanel1.Background = new SolidColorBrush(color_stack);//改变前景画板的背景颜色
        }

        private void sliderR_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.label1.Content = "红色:";
            this.label1.Content += ((int)sliderR.Value).ToString();
            SetColor();
            // Each channel becomes lowercase hex padded to two digits, so R=255, G=8, B=0 gives
            // #ff0800.
            this.textBox1.Text = "#" + Convert.ToString((int)sliderR.Value, 16).PadLeft(2, '0') + Convert.ToString((int)sliderG.Value, 16).PadLeft(2, '0') + Convert.ToString((int)sliderB.Value, 16).PadLeft(2, '0');

        }

        private void sliderG_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.label2.Content = "绿色:";
            this.label2.Content += ((int)sliderG.Value).ToString();
            SetColor();
            this.textBox1.Text = "#" + Convert.ToString((int)sliderR.Value, 16).PadLeft(2, '0') + Convert.ToString((int)sliderG.Value, 16).PadLeft(2, '0') + Convert.ToString((int)sliderB.Value, 16).PadLeft(2, '0');
        }

        private void sliderB_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.label3.Content = "蓝色:";
            this.label3.Content += ((int)sliderB.Value).ToString();
            SetColor();
            this.textBox1.Text = "#" + Convert.ToString((int)sliderR.Value, 16).PadLeft(2, '0') + Convert.ToString((int)sliderG.Value, 16).PadLeft(2, '0') + Convert.ToString((int)sliderB.Value, 16).PadLeft(2, '0');
        }

        private void sliderA_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.label4.Content = "透明度:";
            this.label4.Content += ((int)sliderA.Value).ToString();
            // Alpha changes only the background; the hex text, built the same way as in the other
            // handlers, leaves alpha out.
            SetColor();
            this.textBox1.Text = "#" + Convert.ToString((int)sliderR.Value, 16).PadLeft(2, '0') + Convert.ToString((int)sliderG.Value, 16).PadLeft(2, '0') + Convert.ToString((int)sliderB.Value, 16).PadLeft(2, '0');
        }
    }
}
