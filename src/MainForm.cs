/*
 * Computes a file's SHA-1 hash on a background thread, shows it as hex, compares it with a hash
 * the user types, and can send either value to a server for lookup through the Hash type. Three
 * BackgroundWorkers split the work. Worker streams the file and reports percent progress,
 * ConnectWorker checks the server at load and on demand, and ValidateWorker runs the lookup. Their
 * completion handlers write results back into the controls, while isStart and IsConnectNetWork
 * carry state between clicks and those handlers. Text changes in both the result box and the
 * compare box lead to one method that recomputes the match status.
 */
using Hasher.Core;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Hasher
{
    public class MainForm : Form
    {
        /// <summary>
        /// Set only by InitNetWorkCompleted; the validate click does nothing while it is false.
        /// </summary>
        private bool IsConnectNetWork = false;
        #region 控件
        private IContainer components = null;
        //文件区
        private GroupBox FileGroupBox;
        private TextBox FilePathTextBox;
        private Button BrowseButton;
        private OpenFileDialog OpenFileDialog;
        //计算结果区
        private GroupBox SHA1ResultsGroupBox;
        private CheckBox SHA1ResultsCheckBox;
        private TextBox SHA1ResultsTextBox;
        //开始
        private Button StartButton;
        /// <summary>
        /// True while the start button means "start"; false while a hash runs and the same button
        /// means "stop".
        /// </summary>
        private bool isStart = true;

        /// <summary>
        /// Hashes the file; supports progress reports and cancellation, both enabled in InitWorker.
        /// </summary>
        private BackgroundWorker Worker = new BackgroundWorker();//异步
        /// <summary>
        /// Checks the server; started from HasherLoad and again from the reconnect label.
        /// </summary>
        private BackgroundWorker ConnectWorker = new BackgroundWorker();
        /// <summary>
        /// Runs one online lookup at a time; the validate button stays disabled while it is busy.
        /// </summary>
        private BackgroundWorker ValidateWorker = new BackgroundWorker();
        //对比结果区
        private GroupBox SHA1CompareGroupBox;
        private TextBox SHA1CompareTextBox;
        private PictureBox SHA1ComparePictureBox;
        private Label SHA1CompareLabel;
        //在线验证
        private GroupBox OnlineValidateGroupBox;
        private Button OnlineValidateButton;
        private PictureBox OnlineValidateStatusPictureBox;
        private Label OnlineValidateStatusLabel;
        private CheckBox OnlineValidateCheckBox;
        private TextBox OnlineValidateResultTextBox;
        private Label ReconnectLabel;
		//进度条
        private ProgressBar CalcProgressBar;
        //底部
        private LinkLabel linkMsdn;
        private PictureBox CountryPictureBox;
        private ToolTip CountryToolTip;
        #endregion
        /// <summary>
        /// InitializeComponent must run first, because InitStart and InitWorker touch the controls
        /// and workers it sets up.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            InitStart();
            InitWorker();
        }

        #region 验证是否连接上服务器
        /// <summary>
        /// Runs on a worker thread and touches no controls. Any exception from the check counts as
        /// "not connected", so the completed handler sees false rather than an error.
        /// </summary>
        void InitNetWork(object sender, DoWorkEventArgs e)
        {
            bool isConnect = false;
            using (Hash hash = new Hash())
            {
                try
                {
                    isConnect = hash.IsConnect();
                }
                catch { }
            }
            e.Result = isConnect;
        }

        /// <summary>
        /// Runs after InitNetWork and updates the status icon, label and validate button. Only the
        /// false result shows the reconnect label, which is the way to run the check again.
        /// </summary>
        void InitNetWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.OnlineValidateStatusPictureBox.Image = global::Hasher.Properties.Resources.fail;
            }
            else
            {
                if ((bool)e.Result)
                {
                    this.OnlineValidateStatusPictureBox.Image = global::Hasher.Properties.Resources.success;
                    this.OnlineValidateStatusLabel.Text = "服务器连接成功";
                    this.OnlineValidateButton.Enabled = true;
                    IsConnectNetWork = true;

                }
                else
                {
                    this.OnlineValidateStatusPictureBox.Image = global::Hasher.Properties.Resources.fail;
                    this.OnlineValidateStatusLabel.Text = "服务器连接失败";
                    ReconnectLabel.Visible = true;
                    this.OnlineValidateButton.Enabled = false;
                    IsConnectNetWork = false;
                }

            }
        }
        #endregion
        #region 在线验证
        /// <summary>
        /// The argument is the 40-digit hex string chosen in OnlineValidateButton_Click. A new Hash
        /// is created and disposed for each lookup, and any failure becomes a fixed error message
        /// instead of an exception.
        /// </summary>
        void ValidateWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            string sha1 = e.Argument as string;
            string returnMsg = null;
            using (Hash hash = new Hash())
            {
                try
                {
                    returnMsg = hash.OnlineValidate(sha1);
                }
                catch
                {
                    returnMsg = "连接服务器过程中发生错误！";
                }
            }
            e.Result = returnMsg;
        }

        void ValidateWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (e.Error != null)
            {
                this.OnlineValidateResultTextBox.Text = "连接服务器过程中发生错误！";
            }
            else
            {
                string returnMsg = e.Result as string;
                // A multiline TextBox breaks lines only at CRLF, so bare LF line ends from the
                // server are widened first.
                this.OnlineValidateResultTextBox.Text = returnMsg.Replace("\n", "\r\n");
                // Counts the displayed lines, wrapped ones included. For example, a reply filling
                // 9 lines shows a vertical scroll bar, and one of 7 lines or fewer shows none.
                if (this.OnlineValidateResultTextBox.GetLineFromCharIndex(this.OnlineValidateResultTextBox.TextLength) + 1 > 7)
                {
                    this.OnlineValidateResultTextBox.ScrollBars = ScrollBars.Vertical;
                }
                else
                {
                    this.OnlineValidateResultTextBox.ScrollBars = ScrollBars.None;
                }
                // Re-enables the button that OnlineValidateButton_Click disabled when it started
                // this worker.
                this.OnlineValidateButton.Enabled = true;
            }


        }
        #endregion
        #region 执行任务
        /// <summary>
        /// Reads the file through a CryptoStream, so each block is hashed as it is read, and
        /// returns the hash in slot 0 of the result array. The loop checks CancellationPending
        /// before each 8191-byte read, so a stop takes effect within one block.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string filePath = e.Argument as string;
            byte[] buffer = new byte[8191];
            object[] workerResult = new object[3];
            long progressTotal = 0;
            int lastPercent = -1;
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                long fileLength = fs.Length;
                using (SHA1 sha1 = new SHA1CryptoServiceProvider())
                {
                    using (CryptoStream cs = new CryptoStream(fs, sha1, CryptoStreamMode.Read))
                    {
                        while (!Worker.CancellationPending)
                        {
                            int read = cs.Read(buffer, 0, buffer.Length);
                            progressTotal += read;
                            // The multiplication runs in long, so large files don't overflow. For
                            // example, 8191 bytes read of an 819100-byte file gives 1. An empty
                            // file reports 100 at once, because dividing by its zero length is
                            // impossible.
                            int percent = fileLength == 0 ? 100 : Convert.ToInt32((progressTotal * 100) / fileLength);
                            // Reported only when the percent changes. A report for every block
                            // floods the window, which then stops answering the stop button.
                            if (percent != lastPercent)
                            {
                                Worker.ReportProgress(percent);
                                lastPercent = percent;
                            }
                            // A zero-byte read means the end of the file. Progress has already
                            // been reported as 100, and only then is the hash read.
                            if (read == 0)
                            {
                                // SHA1.Hash can be read only after the final block has been
                                // transformed. The end of the stream has been reached and the
                                // stream is closed before it is read.
                                cs.Close();
                                workerResult[0] = sha1.Hash;
                                e.Result = workerResult;
                                return;
                            }
                        }
                        // Marks the run as cancelled, so the completed handler does not read the
                        // result.
                        e.Cancel = true;
                    }
                }
            }
            e.Result = workerResult;
        }
        #endregion

        #region 进度条方法
        /// <summary>
        /// Raised on the UI thread that called RunWorkerAsync, so it can set the bar directly.
        /// Values are 0 to 100, within the bar's default range.
        /// </summary>
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            CalcProgressBar.Value = e.ProgressPercentage;
        }
        #endregion


        #region 任务结束后
        /// <summary>
        /// Exceptions thrown in Worker_DoWork, such as a file that can't be opened, arrive here as
        /// e.Error. InitStart runs in every case, re-enabling the button that a stop left disabled.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (!e.Cancelled)
            {
                // BitConverter gives "DA-39-…" style text, and the regex removes the dashes. For
                // example, bytes DA 39 become "DA39", and the full hash becomes 40 hex digits.
                string sha1 = Regex.Replace(BitConverter.ToString((byte[])((object[])e.Result)[0]), "[^A-Za-z0-9]", "");
                SHA1ResultsTextBox.Text = sha1;
                // Applies the upper/lower case choice. The compare call follows so the status
                // reflects the final text.
                SHA1ResultsTextBoxCaseConversion();
                SHA1CompareTextBoxAndSHA1ResultsTextBox();
            }
            InitStart();
        }
        #endregion

        #region 【浏览】
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            if (this.OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && !String.IsNullOrEmpty(this.OpenFileDialog.FileName))
            {
                FilePathTextBox.Text = this.OpenFileDialog.FileName;
            }
        }
        #endregion
        #region 浏览文本框内容改变
        /// <summary>
        /// A new path makes any shown hash stale. Clearing it also sets the compare status back to
        /// "calculate first".
        /// </summary>
        private void FilePathTextBox_Changed(object sender, EventArgs e)
        {
            this.SHA1ResultsTextBox.Text = null;
        }
        #endregion

        #region 拖入文件
        private void Main_DragDrop(object sender, DragEventArgs e)
        {
            // A drop is ignored while a hash is running, as the path box and 浏览 are then
            // disabled; otherwise the running file's hash would be shown beside the new path.
            if (Worker.IsBusy)
            {
                return;
            }
            // Only the first of several dropped files is taken.
            string fileName = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            FilePathTextBox.Text = fileName;
            this.SHA1ResultsTextBox.Text = null;
        }
        #endregion

        #region 拖入文件获取焦点
        /// <summary>
        /// Without an allowed effect here, Main_DragDrop is never raised. Drops that are not files
        /// are refused.
        /// </summary>
        private void Main_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        #endregion

        #region 【计算】SHA-1 哈希计算结果文本框变化
        private void SHA1ResultsTextBox_Changed(object sender, EventArgs e)
        {
            SHA1CompareTextBoxAndSHA1ResultsTextBox();
        }
        #endregion

        #region 【开始计算】
        private void StartButton_Click(object sender, EventArgs e)
        {
            // Removes quote marks and ? < > *, which can't occur in a Windows path. For example, a
            // pasted "C:\a.iso" with quotes becomes C:\a.iso. The change also fires
            // FilePathTextBox_Changed.
            this.FilePathTextBox.Text = Regex.Replace(this.FilePathTextBox.Text, @"[""'\?<>\*]", "");
            if (FilePathTextBox.Text == String.Empty)
            {
                MessageBox.Show("文件路径未指定！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {
                if (!File.Exists(FilePathTextBox.Text))
                {
                    MessageBox.Show("请检查文件路径是否正确！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // This start-or-stop choice is reached only after the path checks above pass.
                    if (isStart)
                    {
                        this.CalcProgressBar.Value = 0;
                        this.CalcProgressBar.Visible = true;
                        Worker.RunWorkerAsync(this.FilePathTextBox.Text);
                        this.StartButton.Text = "停止";
                        this.isStart = false;
                        this.FilePathTextBox.Enabled = false;
                        this.BrowseButton.Enabled = false;
                        // Cleared so the last hash is not shown beside a run that is still in
                        // progress.
                        this.SHA1ResultsTextBox.Text = null;
                    }
                    else
                    {
                        // The UI is reset at once, without waiting for the worker to finish, but
                        // the button stays disabled until the completed handler's InitStart, as
                        // the worker is busy until then. That handler sees Cancelled and leaves
                        // the result box empty.
                        Worker.CancelAsync();
                        InitStart();
                        this.StartButton.Enabled = false;
                    }
                }
            }
        }
        #endregion
        #region 大小写转换
        private void SHA1ResultsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SHA1ResultsTextBoxCaseConversion();
        }
        #endregion

        #region 【转换】
        /// <summary>
        /// Assigning Text raises SHA1ResultsTextBox_Changed, which refreshes the compare status.
        /// The comparison ignores case, so the status is the same either way.
        /// </summary>
        private void SHA1ResultsTextBoxCaseConversion()
        {
            if (SHA1ResultsCheckBox.Checked)
            {
                this.SHA1ResultsTextBox.Text = this.SHA1ResultsTextBox.Text.ToUpper();
            }
            else
            {
                this.SHA1ResultsTextBox.Text = this.SHA1ResultsTextBox.Text.ToLower();
            }
        }
        #endregion
        #region 获取结果框文本
        /// <summary>
        /// Signals an empty result with an exception whose message OnlineValidateButton_Click shows
        /// to the user.
        /// </summary>
        private string GetSHA1ResultsTextBox()
        {
            if (SHA1ResultsTextBox.Text == String.Empty)
            {
                throw new Exception("还没计算文件 SHA-1 哈希值");
            }
            else
            {
                return SHA1ResultsTextBox.Text;
            }
        }
        #endregion
        #region 【计算】SHA-1 哈希计算结果文本框按键按下
        private void SHA1ResultsTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control == true && e.KeyCode == Keys.A)
            {
                this.SHA1ResultsTextBox.SelectAll();
            }
        }
        #endregion
        #region 【对比】SHA-1 哈希值文本框变化
        private void SHA1CompareTextBox_Changed(object sender, EventArgs e)
        {
            SHA1CompareTextBoxAndSHA1ResultsTextBox();
        }
        #endregion
        #region 获取对比框文本
        /// <summary>
        /// Raises an exception for an empty or malformed value, where OnlineValidateButton_Click
        /// shows the message as a warning. A valid value is exactly 40 hex digits.
        /// </summary>
        private string GetSHA1CompareTextBox()
        {
            if (SHA1CompareTextBox.Text == String.Empty)
            {
                throw new Exception("对比 SHA-1 哈希值为空");
            }
            else
            {
                if (!Regex.IsMatch(SHA1CompareTextBox.Text, "^[0-9A-Fa-f]{40}$"))
                {
                    throw new Exception("对比 SHA-1 哈希值格式不正确，\n长度为 40 位且仅含数字和十六进制字母");
                }
                else
                {
                    return SHA1CompareTextBox.Text;
                }
            }
        }
        #endregion
        #region 匹配对比和计算结果
        /// <summary>
        /// Sets the status icon, text and colour from the compare box alone, or from both boxes.
        /// The possible states are empty, calculate first, format error, same and different.
        /// </summary>
        private void SHA1CompareTextBoxAndSHA1ResultsTextBox()
        {
            // Strips everything but letters and digits, so pasted values such as "da39 a3ee…"
            // compare cleanly. When characters are removed, assigning Text raises TextChanged, and
            // this method runs again on the stripped text.
            this.SHA1CompareTextBox.Text = Regex.Replace(this.SHA1CompareTextBox.Text, "[^A-Za-z0-9]", "");
            // Keeps the caret at the end after the stripping rewrite, so typing continues in
            // place.
            this.SHA1CompareTextBox.SelectionStart = this.SHA1CompareTextBox.Text.Length;
            if (SHA1CompareTextBox.Text == String.Empty)
            {
                this.SHA1ComparePictureBox.Image = global::Hasher.Properties.Resources.small_info;
                this.SHA1CompareLabel.Text = "填写哈希";
                this.SHA1CompareLabel.ForeColor = Color.FromArgb(255, 63, 129, 209);
            }
            else
            {
                //sha1CompareTextBox有内容，sha1ResultsTextBox为空时
                if (SHA1CompareTextBox.Text == String.Empty || SHA1ResultsTextBox.Text == String.Empty)
                {
                    if (Regex.IsMatch(SHA1CompareTextBox.Text, "^[0-9A-Fa-f]{40}$"))
                    {
                        this.SHA1ComparePictureBox.Image = global::Hasher.Properties.Resources.small_info;
                        this.SHA1CompareLabel.Text = "请先计算";
                        this.SHA1CompareLabel.ForeColor = Color.FromArgb(255, 63, 129, 209);
                    }
                    else
                    {
                        this.SHA1ComparePictureBox.Image = global::Hasher.Properties.Resources.small_warn;
                        this.SHA1CompareLabel.Text = "格式错误";
                        this.SHA1CompareLabel.ForeColor = Color.FromArgb(255, 200, 102, 47);
                    }
                }
                else
                {
                    //忽略大小写相同时
                    if (SHA1CompareTextBox.Text.Equals(SHA1ResultsTextBox.Text, StringComparison.OrdinalIgnoreCase))
                    {
                        this.SHA1ComparePictureBox.Image = global::Hasher.Properties.Resources.small_correct;
                        this.SHA1CompareLabel.Text = "结果相同";
                        this.SHA1CompareLabel.ForeColor = Color.FromArgb(255, 111, 154, 47);
                    }//不相同时
                    else
                    {
                        // A wrong-format value can never match, so it is reported as a format
                        // error instead of as "different".
                        if (Regex.IsMatch(SHA1CompareTextBox.Text, "^[0-9A-Fa-f]{40}$"))
                        {
                            this.SHA1ComparePictureBox.Image = global::Hasher.Properties.Resources.small_error;
                            this.SHA1CompareLabel.Text = "结果不同";
                            this.SHA1CompareLabel.ForeColor = Color.FromArgb(255, 214, 64, 52);
                        }
                        else
                        {
                            this.SHA1ComparePictureBox.Image = global::Hasher.Properties.Resources.small_warn;
                            this.SHA1CompareLabel.Text = "格式错误";
                            this.SHA1CompareLabel.ForeColor = Color.FromArgb(255, 200, 102, 47);
                        }
                    }
                }
            }
        }
        #endregion
        #region 【验证】
        /// <summary>
        /// Uses the compare box value when the checkbox is ticked, and the computed hash otherwise.
        /// Either getter's exception stops the request before the worker starts.
        /// </summary>
        private void OnlineValidateButton_Click(object sender, EventArgs e)
        {
            this.OnlineValidateResultTextBox.ScrollBars = ScrollBars.None;
            if (IsConnectNetWork)
            {
                this.OnlineValidateResultTextBox.Text = null;
                string sha1 = null;
                try
                {   //判断目标已经选中 使用对比中的值还是使用计算中的值
                    if (OnlineValidateCheckBox.Checked)
                    {
                        sha1 = GetSHA1CompareTextBox();
                    }
                    else
                    {
                        sha1 = GetSHA1ResultsTextBox();
                    }
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                this.OnlineValidateResultTextBox.Text = "正在搜索，请稍等...";
                // A lookup already running is not restarted. The text still shows the waiting
                // message until that run completes.
                if (!ValidateWorker.IsBusy)
                {
                    //执行该请求
                    ValidateWorker.RunWorkerAsync(sha1);
                    this.OnlineValidateButton.Enabled = false;
                }
            }
        }

        private void OnlineValidateResultTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control == true && e.KeyCode == Keys.A)
            {
                this.OnlineValidateResultTextBox.SelectAll();
            }
        }

        private void OnlineValidateResultTextBox_DoubleClick(object sender, EventArgs e)
        {
            this.OnlineValidateResultTextBox.SelectAll();
        }
        #endregion
        #region 开始
        /// <summary>
        /// Returns the controls to the idle state. Called from the constructor, after each hashing
        /// run, and at once when the user stops a run.
        /// </summary>
        private void InitStart()
        {
            this.CalcProgressBar.Value = 0;
            this.CalcProgressBar.Visible = false;
            this.StartButton.Text = "开始计算";
            this.StartButton.Enabled = true;
            this.isStart = true;
            this.FilePathTextBox.Enabled = true;
            this.BrowseButton.Enabled = true;
        }
        #endregion
        #region 初始化异步操作
        /// <summary>
        /// Wires the handlers only. ConnectWorker is started later, in HasherLoad.
        /// </summary>
        private void InitWorker()
        {
            Worker.WorkerReportsProgress = true;//异步传递信息
            Worker.WorkerSupportsCancellation = true;//允许异步取消
            Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);//当任务全部完成后
            Worker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);//当有任务完成一部分后
            Worker.DoWork += new DoWorkEventHandler(Worker_DoWork);//要做的任务
            //联网验证
            this.ConnectWorker.DoWork += new DoWorkEventHandler(this.InitNetWork);
            this.ConnectWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.InitNetWorkCompleted);
            //进行验证
            this.ValidateWorker.DoWork += new DoWorkEventHandler(this.ValidateWorkerDoWork);
            this.ValidateWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.ValidateWorkerCompleted);

        }
        #endregion

        #region 销毁时释放资源

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region 控件的布局方法
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FileGroupBox = new System.Windows.Forms.GroupBox();
            this.FilePathTextBox = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SHA1ResultsGroupBox = new System.Windows.Forms.GroupBox();
            this.SHA1ResultsCheckBox = new System.Windows.Forms.CheckBox();
            this.SHA1ResultsTextBox = new System.Windows.Forms.TextBox();
            this.StartButton = new System.Windows.Forms.Button();
            this.SHA1CompareGroupBox = new System.Windows.Forms.GroupBox();
            this.SHA1CompareLabel = new System.Windows.Forms.Label();
            this.SHA1ComparePictureBox = new System.Windows.Forms.PictureBox();
            this.SHA1CompareTextBox = new System.Windows.Forms.TextBox();
            this.OnlineValidateGroupBox = new System.Windows.Forms.GroupBox();
            this.ReconnectLabel = new System.Windows.Forms.Label();
            this.OnlineValidateCheckBox = new System.Windows.Forms.CheckBox();
            this.OnlineValidateStatusLabel = new System.Windows.Forms.Label();
            this.OnlineValidateStatusPictureBox = new System.Windows.Forms.PictureBox();
            this.OnlineValidateResultTextBox = new System.Windows.Forms.TextBox();
            this.OnlineValidateButton = new System.Windows.Forms.Button();
            this.CalcProgressBar = new System.Windows.Forms.ProgressBar();
            this.linkMsdn = new System.Windows.Forms.LinkLabel();
            this.CountryPictureBox = new System.Windows.Forms.PictureBox();
            this.CountryToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.FileGroupBox.SuspendLayout();
            this.SHA1ResultsGroupBox.SuspendLayout();
            this.SHA1CompareGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SHA1ComparePictureBox)).BeginInit();
            this.OnlineValidateGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OnlineValidateStatusPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountryPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // FileGroupBox
            // 
            this.FileGroupBox.Controls.Add(this.FilePathTextBox);
            this.FileGroupBox.Controls.Add(this.BrowseButton);
            this.FileGroupBox.Location = new System.Drawing.Point(12, 12);
            this.FileGroupBox.Name = "FileGroupBox";
            this.FileGroupBox.Size = new System.Drawing.Size(560, 63);
            this.FileGroupBox.TabIndex = 1;
            this.FileGroupBox.TabStop = false;
            this.FileGroupBox.Text = " 选择或拖入要计算 SHA-1 哈希值的文件 ";
            // 
            // FilePathTextBox
            // 
            this.FilePathTextBox.Location = new System.Drawing.Point(15, 26);
            this.FilePathTextBox.MaxLength = 1000;
            this.FilePathTextBox.Name = "FilePathTextBox";
            this.FilePathTextBox.Size = new System.Drawing.Size(451, 25);
            this.FilePathTextBox.TabIndex = 2;
            this.FilePathTextBox.TextChanged += new System.EventHandler(this.FilePathTextBox_Changed);
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(471, 25);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseButton.TabIndex = 3;
            this.BrowseButton.Text = "浏览...";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.Filter = "全部|*.*|ISO 文件|*.iso";
            this.OpenFileDialog.Title = "选择文件";
            // 
            // SHA1ResultsGroupBox
            // 
            this.SHA1ResultsGroupBox.Controls.Add(this.SHA1ResultsCheckBox);
            this.SHA1ResultsGroupBox.Controls.Add(this.SHA1ResultsTextBox);
            this.SHA1ResultsGroupBox.Location = new System.Drawing.Point(12, 86);
            this.SHA1ResultsGroupBox.Name = "SHA1ResultsGroupBox";
            this.SHA1ResultsGroupBox.Size = new System.Drawing.Size(560, 65);
            this.SHA1ResultsGroupBox.TabIndex = 4;
            this.SHA1ResultsGroupBox.TabStop = false;
            this.SHA1ResultsGroupBox.Text = " SHA-1 哈希计算结果 ";
            // 
            // SHA1ResultsCheckBox
            // 
            this.SHA1ResultsCheckBox.AutoSize = true;
            this.SHA1ResultsCheckBox.Location = new System.Drawing.Point(490, 30);
            this.SHA1ResultsCheckBox.Name = "SHA1ResultsCheckBox";
            this.SHA1ResultsCheckBox.Size = new System.Drawing.Size(59, 19);
            this.SHA1ResultsCheckBox.TabIndex = 6;
            this.SHA1ResultsCheckBox.Text = "大写";
            this.SHA1ResultsCheckBox.UseVisualStyleBackColor = true;
            this.SHA1ResultsCheckBox.CheckedChanged += new System.EventHandler(this.SHA1ResultsCheckBox_CheckedChanged);
            // 
            // SHA1ResultsTextBox
            // 
            this.SHA1ResultsTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.SHA1ResultsTextBox.Font = new System.Drawing.Font("宋体", 10F);
            this.SHA1ResultsTextBox.Location = new System.Drawing.Point(15, 26);
            this.SHA1ResultsTextBox.MaxLength = 40;
            this.SHA1ResultsTextBox.Name = "SHA1ResultsTextBox";
            this.SHA1ResultsTextBox.ReadOnly = true;
            this.SHA1ResultsTextBox.Size = new System.Drawing.Size(451, 27);
            this.SHA1ResultsTextBox.TabIndex = 5;
            this.SHA1ResultsTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SHA1ResultsTextBox.TextChanged += new System.EventHandler(this.SHA1ResultsTextBox_Changed);
            this.SHA1ResultsTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SHA1ResultsTextBox_KeyUp);
            // 
            // StartButton
            // 
            this.StartButton.Location = new System.Drawing.Point(483, 161);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(90, 36);
            this.StartButton.TabIndex = 7;
            this.StartButton.Text = "开始计算";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // SHA1CompareGroupBox
            // 
            this.SHA1CompareGroupBox.Controls.Add(this.SHA1CompareLabel);
            this.SHA1CompareGroupBox.Controls.Add(this.SHA1ComparePictureBox);
            this.SHA1CompareGroupBox.Controls.Add(this.SHA1CompareTextBox);
            this.SHA1CompareGroupBox.Location = new System.Drawing.Point(12, 208);
            this.SHA1CompareGroupBox.Name = "SHA1CompareGroupBox";
            this.SHA1CompareGroupBox.Size = new System.Drawing.Size(560, 65);
            this.SHA1CompareGroupBox.TabIndex = 9;
            this.SHA1CompareGroupBox.TabStop = false;
            this.SHA1CompareGroupBox.Text = " 对比 SHA-1 哈希值 ";
            // 
            // SHA1CompareLabel
            // 
            this.SHA1CompareLabel.AutoSize = true;
            this.SHA1CompareLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(129)))), ((int)(((byte)(209)))));
            this.SHA1CompareLabel.Location = new System.Drawing.Point(496, 31);
            this.SHA1CompareLabel.Name = "SHA1CompareLabel";
            this.SHA1CompareLabel.Size = new System.Drawing.Size(67, 15);
            this.SHA1CompareLabel.TabIndex = 12;
            this.SHA1CompareLabel.Text = "填写哈希";
            // 
            // SHA1ComparePictureBox
            // 
            this.SHA1ComparePictureBox.Image = global::Hasher.Properties.Resources.small_info;
            this.SHA1ComparePictureBox.Location = new System.Drawing.Point(473, 28);
            this.SHA1ComparePictureBox.Name = "SHA1ComparePictureBox";
            this.SHA1ComparePictureBox.Size = new System.Drawing.Size(19, 19);
            this.SHA1ComparePictureBox.TabIndex = 11;
            this.SHA1ComparePictureBox.TabStop = false;
            // 
            // SHA1CompareTextBox
            // 
            this.SHA1CompareTextBox.Font = new System.Drawing.Font("宋体", 10F);
            this.SHA1CompareTextBox.Location = new System.Drawing.Point(15, 26);
            this.SHA1CompareTextBox.MaxLength = 40;
            this.SHA1CompareTextBox.Name = "SHA1CompareTextBox";
            this.SHA1CompareTextBox.Size = new System.Drawing.Size(451, 27);
            this.SHA1CompareTextBox.TabIndex = 10;
            this.SHA1CompareTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SHA1CompareTextBox.TextChanged += new System.EventHandler(this.SHA1CompareTextBox_Changed);
            // 
            // OnlineValidateGroupBox
            // 
            this.OnlineValidateGroupBox.Controls.Add(this.ReconnectLabel);
            this.OnlineValidateGroupBox.Controls.Add(this.OnlineValidateCheckBox);
            this.OnlineValidateGroupBox.Controls.Add(this.OnlineValidateStatusLabel);
            this.OnlineValidateGroupBox.Controls.Add(this.OnlineValidateStatusPictureBox);
            this.OnlineValidateGroupBox.Controls.Add(this.OnlineValidateResultTextBox);
            this.OnlineValidateGroupBox.Controls.Add(this.OnlineValidateButton);
            this.OnlineValidateGroupBox.Location = new System.Drawing.Point(12, 284);
            this.OnlineValidateGroupBox.Name = "OnlineValidateGroupBox";
            this.OnlineValidateGroupBox.Size = new System.Drawing.Size(560, 208);
            this.OnlineValidateGroupBox.TabIndex = 13;
            this.OnlineValidateGroupBox.TabStop = false;
            this.OnlineValidateGroupBox.Text = " 在线验证 ";
            // 
            // ReconnectLabel
            // 
            this.ReconnectLabel.AutoSize = true;
            this.ReconnectLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ReconnectLabel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.ReconnectLabel.Location = new System.Drawing.Point(31, 173);
            this.ReconnectLabel.Name = "ReconnectLabel";
            this.ReconnectLabel.Size = new System.Drawing.Size(67, 15);
            this.ReconnectLabel.TabIndex = 19;
            this.ReconnectLabel.Text = "重新连接";
            this.ReconnectLabel.Visible = false;
            this.ReconnectLabel.Click += new System.EventHandler(this.ReconnectLabel_Click);
            // 
            // OnlineValidateCheckBox
            // 
            this.OnlineValidateCheckBox.AutoSize = true;
            this.OnlineValidateCheckBox.Location = new System.Drawing.Point(112, 36);
            this.OnlineValidateCheckBox.Name = "OnlineValidateCheckBox";
            this.OnlineValidateCheckBox.Size = new System.Drawing.Size(164, 19);
            this.OnlineValidateCheckBox.TabIndex = 15;
            this.OnlineValidateCheckBox.Text = "使用对比框的值验证";
            this.OnlineValidateCheckBox.UseVisualStyleBackColor = true;
            // 
            // OnlineValidateStatusLabel
            // 
            this.OnlineValidateStatusLabel.AutoSize = true;
            this.OnlineValidateStatusLabel.Location = new System.Drawing.Point(13, 153);
            this.OnlineValidateStatusLabel.Name = "OnlineValidateStatusLabel";
            this.OnlineValidateStatusLabel.Size = new System.Drawing.Size(112, 15);
            this.OnlineValidateStatusLabel.TabIndex = 17;
            this.OnlineValidateStatusLabel.Text = "正在连接服务器";
            // 
            // OnlineValidateStatusPictureBox
            // 
            this.OnlineValidateStatusPictureBox.Image = global::Hasher.Properties.Resources.wait;
            this.OnlineValidateStatusPictureBox.Location = new System.Drawing.Point(32, 89);
            this.OnlineValidateStatusPictureBox.Name = "OnlineValidateStatusPictureBox";
            this.OnlineValidateStatusPictureBox.Size = new System.Drawing.Size(50, 50);
            this.OnlineValidateStatusPictureBox.TabIndex = 16;
            this.OnlineValidateStatusPictureBox.TabStop = false;
            // 
            // OnlineValidateResultTextBox
            // 
            this.OnlineValidateResultTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.OnlineValidateResultTextBox.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OnlineValidateResultTextBox.Location = new System.Drawing.Point(112, 62);
            this.OnlineValidateResultTextBox.MaxLength = 15000;
            this.OnlineValidateResultTextBox.Multiline = true;
            this.OnlineValidateResultTextBox.Name = "OnlineValidateResultTextBox";
            this.OnlineValidateResultTextBox.ReadOnly = true;
            this.OnlineValidateResultTextBox.Size = new System.Drawing.Size(433, 130);
            this.OnlineValidateResultTextBox.TabIndex = 18;
            this.OnlineValidateResultTextBox.DoubleClick += new System.EventHandler(this.OnlineValidateResultTextBox_DoubleClick);
            this.OnlineValidateResultTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnlineValidateResultTextBox_KeyUp);
            // 
            // OnlineValidateButton
            // 
            this.OnlineValidateButton.Enabled = false;
            this.OnlineValidateButton.Location = new System.Drawing.Point(471, 21);
            this.OnlineValidateButton.Name = "OnlineValidateButton";
            this.OnlineValidateButton.Size = new System.Drawing.Size(75, 30);
            this.OnlineValidateButton.TabIndex = 14;
            this.OnlineValidateButton.Text = "验证";
            this.OnlineValidateButton.UseVisualStyleBackColor = true;
            this.OnlineValidateButton.Click += new System.EventHandler(this.OnlineValidateButton_Click);
            // 
            // CalcProgressBar
            // 
            this.CalcProgressBar.Location = new System.Drawing.Point(12, 168);
            this.CalcProgressBar.Name = "CalcProgressBar";
            this.CalcProgressBar.Size = new System.Drawing.Size(450, 22);
            this.CalcProgressBar.TabIndex = 8;
            this.CalcProgressBar.Visible = false;
            // 
            // linkMsdn
            // 
            this.linkMsdn.ActiveLinkColor = System.Drawing.Color.DimGray;
            this.linkMsdn.AutoSize = true;
            this.linkMsdn.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.linkMsdn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkMsdn.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
            this.linkMsdn.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkMsdn.LinkColor = System.Drawing.Color.DarkGray;
            this.linkMsdn.Location = new System.Drawing.Point(320, 501);
            this.linkMsdn.Name = "linkMsdn";
            this.linkMsdn.Size = new System.Drawing.Size(326, 23);
            this.linkMsdn.TabIndex = 20;
            this.linkMsdn.TabStop = true;
            this.linkMsdn.Text = "Copyright © 2023 TORREFEN. All Rights Reserved.";
            this.linkMsdn.UseCompatibleTextRendering = true;
            this.linkMsdn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMsdn_LinkClicked);
            // 
            // CountryPictureBox
            // 
            this.CountryPictureBox.Image = global::Hasher.Properties.Resources.cn;
            this.CountryPictureBox.Location = new System.Drawing.Point(12, 500);
            this.CountryPictureBox.Name = "CountryPictureBox";
            this.CountryPictureBox.Size = new System.Drawing.Size(21, 15);
            this.CountryPictureBox.TabIndex = 21;
            this.CountryPictureBox.TabStop = false;
            this.CountryToolTip.SetToolTip(this.CountryPictureBox, "China");
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(584, 526);
            this.Controls.Add(this.CountryPictureBox);
            this.Controls.Add(this.linkMsdn);
            this.Controls.Add(this.CalcProgressBar);
            this.Controls.Add(this.OnlineValidateGroupBox);
            this.Controls.Add(this.SHA1CompareGroupBox);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.SHA1ResultsGroupBox);
            this.Controls.Add(this.FileGroupBox);
            this.Icon = global::Hasher.Properties.Resources.icon;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TORREFEN Hasher v(ver)";
            this.Load += new System.EventHandler(this.HasherLoad);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Main_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Main_DragEnter);
            this.FileGroupBox.ResumeLayout(false);
            this.FileGroupBox.PerformLayout();
            this.SHA1ResultsGroupBox.ResumeLayout(false);
            this.SHA1ResultsGroupBox.PerformLayout();
            this.SHA1CompareGroupBox.ResumeLayout(false);
            this.SHA1CompareGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SHA1ComparePictureBox)).EndInit();
            this.OnlineValidateGroupBox.ResumeLayout(false);
            this.OnlineValidateGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OnlineValidateStatusPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountryPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
        #region 从官网链接
        /// <summary>
        /// Opens the fixed web address with the shell's default handler.
        /// </summary>
        private void linkMsdn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://msdn.torrefen.example/");
        }
        #endregion

        #region 重新连接
        /// <summary>
        /// Hidden before the check starts so it can't be clicked again while ConnectWorker is busy.
        /// RunWorkerAsync on a busy worker throws.
        /// </summary>
        private void ReconnectLabel_Click(object sender, EventArgs e)
        {
            this.ReconnectLabel.Visible = false;
            ConnectWorker.RunWorkerAsync();
            this.OnlineValidateStatusPictureBox.Image = global::Hasher.Properties.Resources.wait;
            this.OnlineValidateStatusLabel.Text = "正在连接服务器";
        }
        #endregion

        #region 窗口加载
        /// <summary>
        /// Puts the assembly's product version in place of the "(ver)" marker in the title, then
        /// starts the first server check.
        /// </summary>
        private void HasherLoad(object sender, EventArgs e)
        {
            this.Text = this.Text.Replace("(ver)", this.ProductVersion);
            ConnectWorker.RunWorkerAsync();
        }
        #endregion
    }
}
