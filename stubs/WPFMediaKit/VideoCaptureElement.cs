// Stand-in for WPFMediaKit's VideoCaptureElement: no camera is opened; it draws a plain frame naming
// the open source.
namespace WPFMediaKit.DirectShow.Controls
{
    using System.Globalization;
    using System.Windows;
    using System.Windows.Media;

    public class VideoCaptureElement : FrameworkElement
    {
        private string videoCaptureSource;

        public Stretch Stretch { get; set; }

        public string VideoCaptureSource
        {
            get { return videoCaptureSource; }
            set { videoCaptureSource = value; InvalidateVisual(); }
        }

        // A still frame has nothing to start or stop.
        public void Play()
        {
        }

        public void Pause()
        {
        }

        public void Close()
        {
            VideoCaptureSource = null;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(Brushes.DimGray, null, new Rect(RenderSize));
            if (videoCaptureSource == null)
            {
                return;
            }
            var text = new FormattedText(videoCaptureSource, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight,
                new Typeface("Segoe UI"), 16, Brushes.White, VisualTreeHelper.GetDpi(this).PixelsPerDip);
            drawingContext.DrawText(text, new Point(10, 10));
        }
    }
}
