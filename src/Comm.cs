/*
 * Holds shared static settings and builds the folder where captured photos are saved.
 */
namespace OperateCamera
{
    using System;
    using System.IO;

    public class Comm
    {
        //启动参数
        public static string startPara="";
        //系统宽度
        public static int width = 725;
        //系统高度
        public static int height = 524;
        public static string GetImagePath()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "images";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);// 目录不存在，则创建目录
            }
            return path;
        }
    }
}
