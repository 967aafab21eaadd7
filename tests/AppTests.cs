/*
 * Checks the App from start to finish through the stub runtime. xUnit makes a new instance of this
 * class for each test, so each test gets a fresh App whose Startup has already built the page. A
 * test then moves sliders or raises an exception, and reads back the labels, the panel colour and
 * the hex text, found by their XAML names. The third test captures standard output, because the
 * stub HtmlWindow.Eval writes the reported script there.
 */
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media;
using Xunit;

namespace ChangeColorForms.Tests
{
    // One class, so that the tests don't share the static dispatcher or standard output at once.
    public class AppTests
    {
        private readonly App app = new App();

        public AppTests()
        {
            this.app.RaiseStartup();
        }

        private T Find<T>(string name)
        {
            return (T)this.app.RootVisual.FindName(name);
        }

        private void AssertPage(Color color, string text)
        {
            Assert.Equal(color, this.Find<StackPanel>("stackPanel1").Background.Color);
            Assert.Equal(text, this.Find<TextBox>("textBox1").Text);
        }

        [Fact]
        public void StartShowsOpaqueBlack()
        {
            Assert.IsType<MainPage>(this.app.RootVisual);
            Assert.Equal("透明度:255", this.Find<Label>("label4").Content);
            Assert.Equal("红色:", this.Find<Label>("label1").Content);
            this.AssertPage(Color.FromArgb(255, 0, 0, 0), "#000000");
        }

        [Fact]
        public void SlidersMixTheColour()
        {
            this.Find<Slider>("sliderR").Value = 255;
            this.Find<Slider>("sliderG").Value = 8;
            // 127.8 is expected to show as 127 in both the label and the alpha byte, so the test
            // expects truncation, not rounding.
            this.Find<Slider>("sliderA").Value = 127.8;
            Assert.Equal("绿色:8", this.Find<Label>("label2").Content);
            Assert.Equal("透明度:127", this.Find<Label>("label4").Content);
            this.AssertPage(Color.FromArgb(127, 255, 8, 0), "#ff0800");
        }

        [Fact]
        public void UnhandledExceptionIsReportedToThePage()
        {
            StringWriter page = new StringWriter();
            Console.SetOut(page);
            // The expected script has the quotes turned into apostrophes and the CRLF turned into
            // an escaped \n.
            Assert.True(this.app.RaiseUnhandledException(new Exception("say \"hi\"\r\nnow")));
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application say 'hi'\\nnow", page.ToString());
        }
    }
}
