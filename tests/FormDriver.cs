/*
 * Test helpers that open MainForm, write a file with a known hash, find controls by their designer
 * name, and pump window messages until a condition holds or time runs out. HashFile ties these
 * together: it types a path, clicks start, and pumps until the private Worker is idle, so the test
 * can read the result on the UI thread. Drop and IsHashing reach non-public members by reflection.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Every test drives a real window on the one UI thread, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hasher.Tests
{
    /// <summary>
    /// 像 Program 一样打开主窗口，按设计器中的名字找控件，并在有限的时间内处理消息。
    /// </summary>
    static class FormDriver
    {
        // SHA-1 of the 13 bytes "hello hasher\n" that WriteHello writes.
        public const string HelloSha1 = "698d4d5c7142aa12c620dd8aed7e40fa178ca169";

        public static string WriteHello()
        {
            // GetTempFileName creates a new empty file, which WriteAllText then overwrites, so
            // each call gets its own file; nothing here deletes them.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "hello hasher\n");
            return path;
        }

        public static MainForm Open()
        {
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // The search includes nested containers; with no match, indexing [0] throws, so a
            // renamed control fails the test at once.
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void PumpUntil(Func<bool> done, int seconds = 30)
        {
            // The loop stops when done() holds or the deadline passes, whichever comes first; a
            // timeout returns silently, so the caller's asserts are what report it.
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void PumpFor(int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            PumpUntil(() => DateTime.Now >= until);
        }

        public static bool IsHashing(MainForm form)
        {
            // Worker is a private field, so renaming it in MainForm makes GetField return null and
            // this line throw.
            return ((BackgroundWorker)typeof(MainForm).GetField("Worker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).IsBusy;
        }

        /// <summary>
        /// 像把文件拖到窗口上松开一样，交给窗口的 DragDrop 处理。
        /// </summary>
        public static void Drop(MainForm form, params string[] paths)
        {
            DataObject files = new DataObject(DataFormats.FileDrop, paths);
            DragEventArgs drop = new DragEventArgs(files, 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
            // OnDragDrop is protected on Control, so it is invoked by reflection; no drag-and-drop
            // session runs.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { drop });
        }

        /// <summary>
        /// 输入路径并点击【开始计算】，等到结果框显示哈希值。
        /// </summary>
        public static string HashFile(MainForm form, string path)
        {
            // The path is wrapped in quotes, so the form must strip them before hashing.
            Find<TextBox>(form, "FilePathTextBox").Text = "\"" + path + "\"";
            Find<Button>(form, "StartButton").PerformClick();
            PumpUntil(() => !IsHashing(form));
            return Find<TextBox>(form, "SHA1ResultsTextBox").Text;
        }
    }
}
