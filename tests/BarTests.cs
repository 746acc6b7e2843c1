/*
 * Checks Form1's start-up, caption toggle and close against the config file that Bar.Start writes
 * and Bar.Setting reads back. The constructor resets the application folder before each test, so
 * every test starts a fresh Form1 with no Source folder.
 */
using System.Drawing;
using System.IO;
using Xunit;

namespace MyShortcuts.Tests
{
    public class BarTests
    {
        public BarTests()
        {
            Bar.Reset();
        }

        [Fact]
        public void StartReadsTheConfigAndSavesTheFoldersOnTheFirstStart()
        {
            // No settings are added, so every value comes from the test config; this first start
            // must create the Source folder and save it and the image folder to the config.
            Form1 form = Bar.Start();

            Assert.Equal("Left, Right", Bar.Menu(form).Text);
            Assert.False(form.TopMost);
            Assert.True(form.ShowInTaskbar);
            Assert.Equal(new Point(40, 50), form.Location);
            Assert.Equal(Bar.AppDir, Bar.Setting("ImageDirectory"));
            Assert.Equal(Bar.SourceKey, Bar.Setting("DirectorySource"));
            Assert.True(Directory.Exists(Bar.Source));
            form.Close();
        }

        [Fact]
        public void HideAndShowControlBoxFlipsTheCaptionAndSavesIt()
        {
            Form1 form = Bar.Start();
            Assert.False(form.ControlBox);
            Assert.Equal("", form.Text);

            form.HideAndShowControlBox();
            Assert.True(form.ControlBox);
            Assert.Equal("My Shortcuts", form.Text);
            Assert.Equal("True", Bar.Setting("ShowControlBox"));

            form.HideAndShowControlBox();
            Assert.False(form.ControlBox);
            Assert.Equal("", form.Text);
            Assert.Equal("False", Bar.Setting("ShowControlBox"));
            form.Close();
        }

        [Fact]
        public void ClosingSavesThePosition()
        {
            Form1 form = Bar.Start();
            form.Location = new Point(120, 80);
            form.Close();

            // Both values come back as text read from the rewritten config, so they are compared
            // as strings.
            Assert.Equal("120", Bar.Setting("Xposition"));
            Assert.Equal("80", Bar.Setting("Yposition"));
        }
    }
}
