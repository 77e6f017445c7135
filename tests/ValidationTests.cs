/*
 * xUnit tests of MainForm's online validation panel, run against a ValidateServer.exe process
 * started under mono at the configured ServerUrl with a catalogue file that each test writes. The
 * form checks the server when it opens. CheckedStatus pumps until the status leaves the waiting
 * text, and ClickValidate pumps until the validate button is enabled again. The tests cover a
 * failed check followed by a reconnect, a multi-line reply, a not-found reply and the error shown
 * after the server stops.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Hasher.Tests.FormDriver;

namespace Hasher.Tests
{
    public class ValidationTests
    {
        /// <summary>
        /// Status text shown while a server check is running; CheckedStatus waits for it to change.
        /// </summary>
        private const string Waiting = "正在连接服务器";

        /// <summary>
        /// 在 ServerUrl 上启动验证服务器替身，使用测试写入的目录文件。
        /// </summary>
        private sealed class StandIn : IDisposable
        {
            private readonly Process Server;

            public StandIn(params string[] catalogLines)
            {
                string catalog = Path.GetTempFileName();
                File.WriteAllLines(catalog, catalogLines);
                string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ValidateServer.exe");
                // ServerUrl becomes the listener prefix and the quoted catalogue path the second
                // argument; standard output is redirected so that the ready line below can be
                // read.
                Server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + ConfigurationManager.AppSettings["ServerUrl"] + " \"" + catalog + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                });
                // The stand-in prints its first line once it listens.
                Server.StandardOutput.ReadLine();
            }

            public void Dispose()
            {
                // Dispose can run twice, once inside the test and again in finally, so a process
                // that has already exited is left alone.
                if (!Server.HasExited)
                {
                    Server.Kill();
                    Server.WaitForExit();
                }
            }
        }

        /// <summary>
        /// 等到服务器检查结束，返回状态文字。
        /// </summary>
        private static string CheckedStatus(Label status)
        {
            PumpUntil(() => status.Text != Waiting);
            return status.Text;
        }

        /// <summary>
        /// 点击【验证】，等到回复显示（完成后按钮重新可用）。
        /// </summary>
        private static void ClickValidate(Button validate)
        {
            validate.PerformClick();
            // Waits for the button to come back on after the reply arrives; if it never does,
            // PumpUntil returns once its timeout passes.
            PumpUntil(() => validate.Enabled);
        }

        [Fact]
        public void FailedCheckShowsReconnectThatConnects()
        {
            using (MainForm form = Open())
            {
                Label status = Find<Label>(form, "OnlineValidateStatusLabel");
                Label reconnect = Find<Label>(form, "ReconnectLabel");
                Button validate = Find<Button>(form, "OnlineValidateButton");
                // No server is listening yet, so the check made at startup fails, the reconnect
                // label appears and validation stays off.
                Assert.Equal("服务器连接失败", CheckedStatus(status));
                Assert.True(reconnect.Visible);
                Assert.False(validate.Enabled);

                using (new StandIn())
                {
                    // OnClick is protected, so it is invoked by reflection; the status shows the
                    // waiting text at once, before the new check ends.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(reconnect, new object[] { EventArgs.Empty });
                    Assert.Equal(Waiting, status.Text);
                    Assert.Equal("服务器连接成功", CheckedStatus(status));
                    Assert.True(validate.Enabled);
                }
            }
        }

        [Fact]
        public void ValidatesComputedAndComparedHashes()
        {
            string[] catalog = new string[9];
            // Eight catalogue lines carry HelloSha1, so the reply has eight lines; the ninth line,
            // under another hash, must not appear in it.
            for (int line = 0; line < 8; line++)
            {
                catalog[line] = HelloSha1 + "\t第 " + (line + 1) + " 行";
            }
            catalog[8] = "da39a3ee5e6b4b0d3255bfef95601890afd80709\t别的文件";
            StandIn server = new StandIn(catalog);
            try
            {
                using (MainForm form = Open())
                {
                    Label status = Find<Label>(form, "OnlineValidateStatusLabel");
                    Button validate = Find<Button>(form, "OnlineValidateButton");
                    TextBox reply = Find<TextBox>(form, "OnlineValidateResultTextBox");
                    Assert.Equal("服务器连接成功", CheckedStatus(status));
                    Assert.True(validate.Enabled);

                    HashFile(form, WriteHello());
                    ClickValidate(validate);
                    // The server joins matches with \n, but the box shows \r\n; eight lines turn
                    // on the vertical scroll bar, and the one-line reply below turns it off.
                    Assert.Equal("第 1 行\r\n第 2 行\r\n第 3 行\r\n第 4 行\r\n第 5 行\r\n第 6 行\r\n第 7 行\r\n第 8 行", reply.Text);
                    Assert.Equal(ScrollBars.Vertical, reply.ScrollBars);

                    string unknown = "0123456789abcdef0123456789abcdef01234567";
                    // With this box ticked, the form validates the hash in the compare box instead
                    // of the computed one.
                    Find<CheckBox>(form, "OnlineValidateCheckBox").Checked = true;
                    Find<TextBox>(form, "SHA1CompareTextBox").Text = unknown;
                    ClickValidate(validate);
                    Assert.Equal("没有找到 SHA-1 为 " + unknown + " 的文件记录", reply.Text);
                    Assert.Equal(ScrollBars.None, reply.ScrollBars);

                    // Once the server is killed, the next request fails, and the form reports that
                    // failure in the reply box.
                    server.Dispose();
                    ClickValidate(validate);
                    Assert.Equal("连接服务器过程中发生错误！", reply.Text);
                }
            }
            finally
            {
                server.Dispose();
            }
        }
    }
}
