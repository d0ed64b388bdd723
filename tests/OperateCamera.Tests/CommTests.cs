/*
 * Checks that Comm.GetImagePath returns the images folder under the application's base directory,
 * creating it when absent and giving the same path again once it exists.
 */
namespace OperateCamera.Tests
{
    using System;
    using System.IO;
    using Xunit;

    public class CommTests
    {
        [Fact]
        public void GetImagePathCreatesTheImagesFolderBesideTheExecutable()
        {
            string expected = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images");
            // Removing any leftover folder makes the first call prove it creates the directory.
            if (Directory.Exists(expected))
            {
                Directory.Delete(expected, true);
            }

            Assert.Equal(expected, Comm.GetImagePath());
            Assert.True(Directory.Exists(expected));
            Assert.Equal(expected, Comm.GetImagePath());
        }
    }
}
