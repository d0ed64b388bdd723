// Stand-in for WPFMediaKit's MultimediaUtil: no DirectShow here, so it lists one stand-in capture device.
namespace WPFMediaKit.DirectShow.Controls
{
    public static class MultimediaUtil
    {
        public static string[] VideoInputNames
        {
            get { return new[] { "Stand-in camera" }; }
        }
    }
}
