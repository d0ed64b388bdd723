/*
 * Shows a live camera feed, lets the user pick a capture device and saves a snapshot as a JPEG.
 * The constructor fills the device list and starts the last device in it. Each resize copies the
 * video control's size into Comm, and Camera renders a bitmap of that size. One button toggles
 * between taking a photo, which pauses the feed and overwrites a single file, and retaking, which
 * resumes playback.
 */
namespace OperateCamera
{
    using System;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media.Imaging;
    using System.IO;
    using System.Windows;
    using WPFMediaKit.DirectShow.Controls;
    using System.Windows.Media;

    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // Makes only the border's background brush half transparent; child content keeps its
            // own opacity.
            border.Background.Opacity = 0.5;
            this.SizeChanged += MainWindow_SizeChanged;
            // Runs after InitializeComponent because it fills combDevice and sets the player's
            // source, and both controls exist only once the XAML is loaded.
            this.initCamera();
        }

        /// <summary>
        /// 当窗体大小改变时的操作
        /// </summary>
        private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // ActualWidth is a double, so the cast truncates; for example, 724.6 becomes 724.
            Comm.width = (int)videoSourcePlayer.ActualWidth;
            Comm.height = (int)videoSourcePlayer.ActualHeight;
        }

        /// <summary>
        /// 初始化摄像头,获取视频捕捉设备名
        /// </summary>
        private void initCamera()
        {
            try
            {
                //获取当前视频输入设备名字
                string[] inputNames = MultimediaUtil.VideoInputNames;
                //循环将视频输入设备名字绑定到下拉列表中
                for (int i = 0; i < inputNames.Length; i++)
                {
                    combDevice.Items.Add(inputNames[i]);
                }
                //设置下拉列表为当前最后一项
                combDevice.SelectedIndex = inputNames.Length - 1;
                //设置控件视频视频为下拉列表中当前的视频输入
                videoSourcePlayer.VideoCaptureSource = combDevice.SelectedItem.ToString();
            }
            catch (Exception)
            {
                MessageBox.Show("摄像头打开失败！", "系统提示", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// 窗体按钮操作
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            // One handler serves all four buttons, which are told apart by their Name.
            switch (button.Name)
            {
                // The caption doubles as state: after a photo it shows the retake text, so the
                // next click resumes playback instead of shooting again.
                case "btnCamera":
                    //判断按钮内容是否为 重拍
                    if (this.btnCamera.Content.ToString() == "重拍")
                    {
                        //播放视频控件中的视频
                        this.videoSourcePlayer.Play();
                        //设置按钮内容为 确定
                        this.btnCamera.Content = "确定";
                    }
                    else
                    {
                        // Camera also pauses the feed, so the frozen image matches the saved file.
                        this.Camera();
                        //设置按钮内容为 重拍
                        this.btnCamera.Content = "重拍";
                    }
                    break;
                // Does nothing if nothing is selected, for example when no camera was found.
                case "btnOpen":
                    //如果未打开摄像头，则点击确定，默认打开摄像头
                    if (this.combDevice.SelectedItem != null)
                    {
                        this.videoSourcePlayer.VideoCaptureSource = this.combDevice.SelectedItem.ToString();
                    }
                    break;
                // Clearing first keeps initCamera from appending the same names again.
                case "btnRefresh":
                    //相机被占用的话刷新一下重新获取相机数据
                    combDevice.Items.Clear();
                    this.initCamera();
                    break;
                case "btnExit":
                    // Stops the capture before closing the window; any error during either step is
                    // ignored.
                    try
                    {
                        this.videoSourcePlayer.Close();
                        this.Close();
                    }
                    catch(Exception )
                    { }
                    break;
            }
        }
        /// <summary>
        /// 拍照
        /// </summary>
        private void Camera()
        {
            //创建截图位图
            var render = new RenderTargetBitmap(Comm.width, Comm.height, 96, 96, PixelFormats.Default);
            //设置要截取的控件
            render.Render(videoSourcePlayer);
            // Renders the whole video area at its current size, kept in Comm by MainWindow_SizeChanged.
            BitmapEncoder encoder = new JpegBitmapEncoder();
            //添加要截取的控件
            encoder.Frames.Add(BitmapFrame.Create(render));
            //暂停当前控件中的视频
            this.videoSourcePlayer.Pause();
            //获取图片要保存的路径和名称
            string imgName = Comm.GetImagePath() + @"\iboard.jpg";
            //判断文件是否存在，如果存在则删除掉
            if (File.Exists(imgName))
            {
                // A fixed file name is used, so each photo replaces the previous one.
                File.Delete(imgName);
            }
            //创建一个新文件（可以在文件已存在时删除，并重新创建文件）
            using (Stream stream = File.Create(imgName))
            {
                //将截图数据添加到文件中
                encoder.Save(stream);
            }
        }

        /// <summary>
        /// Lets the user drag the window by pressing the left button anywhere on it.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }
    }
}
