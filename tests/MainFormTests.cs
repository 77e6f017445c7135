/*
 * xUnit tests of MainForm's hashing window: the result and its case switch, the compare label's
 * states, stopping a run with a second click, and drag-and-drop into the path box. Each test opens
 * its own form and disposes it at the end.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static Hasher.Tests.FormDriver;

namespace Hasher.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void HashesQuotedPathInLowerThenUpperCase()
        {
            using (MainForm form = Open())
            {
                Assert.Equal(HelloSha1, HashFile(form, WriteHello()));
                Assert.Equal("开始计算", Find<Button>(form, "StartButton").Text);
                // The result switches to upper case as soon as the box is ticked, with no hashing
                // and no pumping in between.
                Find<CheckBox>(form, "SHA1ResultsCheckBox").Checked = true;
                Assert.Equal(HelloSha1.ToUpper(), Find<TextBox>(form, "SHA1ResultsTextBox").Text);
            }
        }

        [Fact]
        public void CompareLabelFollowsBothBoxes()
        {
            using (MainForm form = Open())
            {
                TextBox compare = Find<TextBox>(form, "SHA1CompareTextBox");
                Label label = Find<Label>(form, "SHA1CompareLabel");
                Assert.Equal("填写哈希", label.Text);
                // A well-formed hash entered before anything is computed gets a label of its own,
                // apart from the format error that follows.
                compare.Text = HelloSha1;
                Assert.Equal("请先计算", label.Text);
                compare.Text = "not a hash";
                Assert.Equal("格式错误", label.Text);

                HashFile(form, WriteHello());
                // Dashes, spaces and upper case do not affect the comparison, so this grouped form
                // still matches HelloSha1.
                compare.Text = "698D-4D5C 7142AA12C620DD8AED7E40FA178CA169";
                Assert.Equal("结果相同", label.Text);
                // Forty zeros is well-formed but different, so the label reports a mismatch rather
                // than a format error.
                compare.Text = "0000000000000000000000000000000000000000";
                Assert.Equal("结果不同", label.Text);
                compare.Text = "xyz";
                Assert.Equal("格式错误", label.Text);
            }
        }

        [Fact]
        public void SecondClickStopsHashing()
        {
            string path = Path.GetTempFileName();
            using (FileStream sparse = new FileStream(path, FileMode.Create))
            {
                // Setting a length of 4L << 30 (4 GiB) without writing data makes the file big
                // enough that hashing is still running after 300 ms.
                sparse.SetLength(4L << 30);
            }
            try
            {
                using (MainForm form = Open())
                {
                    Button start = Find<Button>(form, "StartButton");
                    Find<TextBox>(form, "FilePathTextBox").Text = path;
                    start.PerformClick();
                    // The window keeps handling events while it hashes, so the user can reach the
                    // button again.
                    PumpFor(300);
                    Assert.Equal("停止", start.Text);
                    // A file dropped while hashing would otherwise get the running file's hash.
                    Drop(form, "/tmp/other.iso");
                    // While hashing runs, the drop leaves the path box holding the running file's
                    // path.
                    Assert.Equal(path, Find<TextBox>(form, "FilePathTextBox").Text);
                    start.PerformClick();
                    PumpUntil(() => !IsHashing(form));
                    // A stopped run leaves the result box empty and puts the original start text
                    // back on the button.
                    Assert.Equal("", Find<TextBox>(form, "SHA1ResultsTextBox").Text);
                    Assert.Equal("开始计算", start.Text);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void DropPutsFirstFileInPathBox()
        {
            using (MainForm form = Open())
            {
                Drop(form, "/tmp/first.iso", "/tmp/second.iso");
                // With two files dropped, only the first one reaches the path box.
                Assert.Equal("/tmp/first.iso", Find<TextBox>(form, "FilePathTextBox").Text);
            }
        }
    }
}
