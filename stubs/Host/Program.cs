// Stand-in for the Silverlight browser plug-in that hosts ChangeColorForms: it starts the App,
// moves the red, green, blue and alpha sliders to the numbers given, then prints what the page shows.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace ChangeColorForms.Host
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            App app = new App();
            app.RaiseStartup();
            FrameworkElement page = app.RootVisual;
            string[] sliders = { "sliderR", "sliderG", "sliderB", "sliderA" };
            for (int i = 0; i < args.Length && i < sliders.Length; i++)
            {
                // As in the plug-in, what the page throws goes to the application's handler.
                try
                {
                    ((Slider)page.FindName(sliders[i])).Value = double.Parse(args[i], CultureInfo.InvariantCulture);
                }
                catch (Exception exception)
                {
                    app.RaiseUnhandledException(exception);
                }
            }
            for (int i = 1; i <= 4; i++)
            {
                Console.WriteLine(((Label)page.FindName("label" + i)).Content);
            }
            Console.WriteLine(((StackPanel)page.FindName("stackPanel1")).Background.Color);
            Console.WriteLine(((TextBox)page.FindName("textBox1")).Text);
            app.RaiseExit();
        }
    }
}
