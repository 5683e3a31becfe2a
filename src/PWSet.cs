/*
 * Builds a WinForms dialog that takes an input folder, an output folder and a password, and writes
 * each recognised report file under the input folder into its own AES-256 encrypted zip in a new
 * dated subfolder of the output folder. The password boxes' TextChanged and Leave handlers run
 * checkPass and checkVerifyPass, which end in setCheckPassMsg; only a valid, confirmed password
 * turns the Run button on. buttonEncrtpt_Click validates both paths, chooses a free output folder
 * name and passes the recursive file list to createZipFile. createZipFile fills four form-level
 * failure lists and updates procResult and targetFileNum, which the click handler then reads to
 * build the message log and the final dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Ionic.Zip;
using System.Collections.ObjectModel;

namespace PWSet
{
    public partial class PWSet : Form
    {
        /// <summary>
        /// Anchored with ^ and $ and ending in +, so every character must be a digit, an ASCII
        /// letter or one of the 20 listed symbols; an empty string fails.
        /// </summary>
        private Regex regexAll = new Regex(@"^[0-9A-Za-z\,\^\'\""\*\#\=\/\&\!\?\-\[\]\(\)\@\$\%\+]+$");
        /// <summary>
        /// This and the next three patterns are unanchored and each need only one matching
        /// character; together they require at least one digit, upper-case letter, lower-case
        /// letter and symbol.
        /// </summary>
        private Regex regexNum = new Regex(@"[0-9]");
        private Regex regexUpper = new Regex(@"[A-Z]");
        private Regex regexLower = new Regex(@"[a-z]");
        private Regex regexSymbol = new Regex(@"[\,\^\'\""\*\#\=\/\&\!\?\-\[\]\(\)\@\$\%\+]");
        /// <summary>
        /// Path length limits are measured as Shift_JIS byte counts, so a double-byte character
        /// counts as 2; for example 120 Japanese characters give 240 bytes, which is over 235.
        /// </summary>
        private Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
        /// <summary>
        /// Set by buttonEncrtpt_Click to the dated run folder before createZipFile is called;
        /// createZipFile builds every zip folder beneath it.
        /// </summary>
        private string outDir = string.Empty;
        /// <summary>
        /// Outcome of the current run. createZipFile sets it to WARNING or ERR on failures, and the
        /// click handler shows the summary only for NORMAL or WARNING.
        /// </summary>
        private Def.DlgType procResult;
        /// <summary>
        /// Counts files actually zipped in the current run; zero with no failures leads to the "no
        /// target files" message.
        /// </summary>
        private int targetFileNum;
        /// <summary>
        /// Result of the last checkPass; checkVerifyPass compares the two boxes only while this is
        /// true.
        /// </summary>
        private bool bCheckPass;
        /// <summary>
        /// False while typing (TextChanged) and true after a box loses focus (Leave), so NG
        /// messages reach the log only on leaving a box, not on every keystroke.
        /// </summary>
        private bool flg_Focus;
        /// <summary>
        /// These four lists collect, in order: input folders over 235 bytes, output folders over
        /// 235 bytes, files that could not be added to a zip, and files whose zip could not be
        /// saved. They are cleared at the start of each run.
        /// </summary>
        private ArrayList maxOverInDirList = new ArrayList();
        private ArrayList maxOverOutDirList = new ArrayList();
        private ArrayList corruptFileList = new ArrayList();
        private ArrayList failZipFileList = new ArrayList();
        private const string ptnNum = "0-9";
        private const string ptnUpper = "A-Z";
        private const string ptnLower = "a-z";
        private const string ptnSymbol = @"\,\^\'\""\*\#\=\/\&\!\?\-\[\]\(\)\@\$\%\+";
        /// <summary>
        /// Extension sets are upper-case because checkTargetFile upper-cases the file's extension
        /// before comparing.
        /// </summary>
        private ReadOnlyCollection<string> extCsvTxt = Array.AsReadOnly(new string[] { ".CSV", ".TXT" });
        private ReadOnlyCollection<string> extCsv = Array.AsReadOnly(new string[] { ".CSV" });
        /// <summary>
        /// Base names accepted with .CSV or .TXT; they are compared case-insensitively, so
        /// "shutoku.txt" matches.
        /// </summary>
        private ReadOnlyCollection<string> targetCsvTxtFiles = Array.AsReadOnly(new string[] { "SHFD0006", "KPFD0006", "KNFD0006", "shutoku" });
        /// <summary>
        /// Base names accepted only with .CSV; for example "10101-shutoku.txt" is not a target, but
        /// "10101-shutoku.csv" is.
        /// </summary>
        private ReadOnlyCollection<string> targetCsvFiles = Array.AsReadOnly(new string[] { "10101-shutoku", "10191-soshitsu", "10106-tenkin", "10702-bango" });
        public PWSet()
        {
            //画面表示前の処理
            InitializeComponent();

            //メッセージのTabStopをfalse
            this.textBoxMsg.TabStop = false;

            //画面のサイズ変更をしない
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            //〔実行〕ボタンを押下不可にする
            this.buttonEncrtpt.Enabled = false;

            //パスワードの文字数を32に制限する
            this.textBoxPass.MaxLength = 32;
            // The 32-character limit mirrors the upper bound in checkPass, so the length check
            // there only ever fails on the lower bound of 12.
            this.textBoxPassverify.MaxLength = 32;

            // These values replace the designer defaults, so the confirmation label starts with
            // the mismatch text rather than "NG".
            this.labelPassResult.ForeColor = Color.Red;
            this.labelPassverifyResult.ForeColor = Color.Red;
            this.labelPassResult.Text = "NG";
            this.labelPassverifyResult.Text = "パスワードが一致していません。";

            // With an empty message this only disables Run and paints the confirmation indicator
            // red; nothing is logged.
            setCheckPassMsg(string.Empty, Def.CheckResult.NG);
        }

        /// <summary>
        /// パスワードチェックＯＫ時はパスワード確認欄の表示を緑に、ＮＧの場合は赤に
        /// それぞれ変更し、ＯＫだった場合は〔実行〕ボタンを押下できるようにする。
        /// 表示されるメッセージがblankの場合は、メッセージを追加しない。
        /// </summary>
        /// <param name="msg">チェック時のメッセージ</param>
        /// <param name="result">チェックの結果</param>
        private void setCheckPassMsg(string msg, Def.CheckResult result)
        {
            // OK enables Run and paints the confirmation indicator green. NG disables Run and
            // paints it red, and logs the message only when the message is non-empty and flg_Focus
            // is true.
            switch (result)
            {
                case Def.CheckResult.OK:
                    buttonEncrtpt.Enabled = true;
                    labelPassverifyCheck.BackColor = Color.FromArgb(255, 34, 187, 34);
                    break;

                case Def.CheckResult.NG:
                    buttonEncrtpt.Enabled = false;
                    if (string.Empty != msg && this.flg_Focus)
                    {
                        setMsgLog(msg);
                    }
                    labelPassverifyCheck.BackColor = Color.Red;
                    break;
            }
        }

        /// <summary>
        /// 日時とメッセージをメッセージテキストボックスに追加する
        /// </summary>
        /// <param name="msg">メッセージ</param>
        private void setMsgLog(string msg)
        {
            string Msg;
            DateTime dt = DateTime.Now;

            // Each entry is the current timestamp, a line break and the message. Newer entries go
            // on top, separated by a line of 60 dashes, so the box reads newest first.
            Msg = dt.ToString() + Environment.NewLine + msg;
            if (this.textBoxMsg.Text.Length == 0)
            {
                this.textBoxMsg.Text = Msg;
            }
            else
            {
                this.textBoxMsg.Text = Msg + Environment.NewLine + new string('-', 60) + Environment.NewLine + this.textBoxMsg.Text;
            }
        }

        /// <summary>
        /// メッセージボックスの表示
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <param name="type">DlgType　：　DlgType.NORMAL・DlgType.ERR・DlgType.WARNING</param>
        private void showMsgBox(string msg, Def.DlgType type)
        {
            // Maps the three dialog types to caption and icon. A value outside these three shows
            // nothing.
            switch (type)
            {
                case Def.DlgType.NORMAL:
                    MessageBox.Show(msg, "通知", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;

                case Def.DlgType.ERR:
                    MessageBox.Show(msg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case Def.DlgType.WARNING:
                    MessageBox.Show(msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
            }
        }

        /// <summary>
        /// 暗号化したzipファイルの作成
        /// </summary>
        /// <param name="files">対象フォルダ配下のファイルリスト</param>
        private void createZipFile(string[] files)
        {
            // Initial value is files[0], so on an empty array this line throws before the try. The
            // caller's catch then leaves procResult at NORMAL, and with targetFileNum at 0 the run
            // ends in the "no target files" message.
            string parentDir;
            string targetFile = files[0];
            string zipDir = string.Empty;

            // Each file is handled on its own: a length or I/O failure records the path and
            // continues, and only an exception outside the inner try blocks reaches the outer
            // catch and aborts the rest of the loop.
            procResult = Def.DlgType.NORMAL;

            try
            {
                foreach (var file in files)
                {
                    //対象ファイルの親フォルダの文字数が235バイト以下か確認
                    parentDir = Path.GetDirectoryName(file);
                    // Every branch advances the progress bar once per file, whether the file is
                    // skipped, ignored or zipped, so Value reaches the Maximum set to the file
                    // count.
                    if (sjisEnc.GetByteCount(parentDir) > 235)
                    {
                        progress_PWSet.Value++;
                        progress_PWSet.Update();                        
                        maxOverInDirList.Add(parentDir);
                        continue;
                    }

                    //出力フォルダのパスを作成し文字数が235バイト以下か確認  
                    zipDir = outDir + parentDir.Substring(textBoxInFolder.Text.TrimEnd('\\').Length);
                    if (sjisEnc.GetByteCount(zipDir) > 235)
                    {
                        progress_PWSet.Value++;
                        progress_PWSet.Update();                        
                        maxOverOutDirList.Add(zipDir);
                        continue;
                    }

                    progress_PWSet.Value++;
                    // DoEvents lets the window repaint and handle events, including a close
                    // request, while files are processed.
                    System.Windows.Forms.Application.DoEvents();
                    // A file is a target if its base name is in either list with an allowed
                    // extension; non-target files are counted for progress but produce no zip.
                    if (checkTargetFile(file, targetCsvTxtFiles, extCsvTxt)||checkTargetFile(file, targetCsvFiles, extCsv))
                    {
                        targetFile = file;

                        // Shift_JIS is used for entry names and, with AlternateEncodingUsage set
                        // to Always, is applied to every entry, so Japanese file names keep this
                        // encoding in the archive.
                        using (ZipFile zipFile = new ZipFile(Encoding.GetEncoding("shift_jis")))
                        {
                            //暗号化オプションをセットする
                            zipFile.Password = this.textBoxPass.Text;
                            // The zip gets the password from the box as it is at this moment; Run
                            // is only enabled after checkPass and checkVerifyPass have accepted
                            // it.
                            zipFile.Encryption = EncryptionAlgorithm.WinZipAes256;
                            // AsNecessary writes Zip64 structures only when sizes or counts need
                            // them.
                            zipFile.UseZip64WhenSaving = Zip64Option.AsNecessary;
                            zipFile.AlternateEncodingUsage = ZipOption.Always;

                            //対象のzipファイルに対象ファイルを追加
                            //対象ファイル追加時のエラー処理
                            try
                            {
                                if (File.Exists(file) == false)
                                {
                                    // A missing file is sent to the same catch as a read failure,
                                    // so it is reported in corruptFileList.
                                    throw new Exception();
                                }

                                //カレントディレクトリを対象ファイルのある場所に移動
                                Directory.SetCurrentDirectory(parentDir);

                                //ファイル名のみでファイルを追加するとカレントディレクトリ配下のファイルを追加する
                                //カレントディレクトリを対象のファイルの配下に移動させ、ファイル名のみ指定して追加する
                                zipFile.AddFile(Path.GetFileName(file));
                            }
                            catch (Exception)
                            {
                                //対象ファイルの読込に失敗した場合は、ファイルパスを記録し次のファイルへ進む
                                corruptFileList.Add(file);
                                // A warning box is shown for each failing file, and the run
                                // continues with the next one.
                                showMsgBox("磁気媒体届書の読込に失敗しました。", Def.DlgType.WARNING);
                                procResult = Def.DlgType.WARNING;
                                zipFile.Dispose();
                                continue;
                            }

                            //作成したzipファイルを出力する
                            //出力時のエラー処理
                            try
                            {
                                // CreateDirectory also creates any missing parents, including the
                                // dated run folder itself, which was only created and deleted as a
                                // write test.
                                Directory.CreateDirectory(zipDir); 
                                // <ファイル名>(<拡張子>).zip
                                zipFile.Save(zipDir + @"\" + Path.GetFileNameWithoutExtension(file) + "(" + Path.GetExtension(file).TrimStart('.').ToUpper() + ").zip");
                            }
                            catch (Exception)
                            {
                                //ZIPファイルの作成に失敗した場合は、ファイルパスを記録し次のファイルへ進む
                                failZipFileList.Add(file);
                                showMsgBox("磁気媒体届書の出力に失敗しました。", Def.DlgType.WARNING);
                                procResult = Def.DlgType.WARNING;
                                //作成したフォルダにファイルが１つもない場合は、作成したフォルダを削除する
                                if ((Directory.Exists(zipDir)) && Directory.GetFiles(zipDir).Count() == 0)
                                {
                                    Directory.Delete(zipDir);
                                }
                                zipFile.Dispose();
                                continue;
                            }

                            zipFile.Dispose();
                        }

                        // Counted only after a successful save; both failure paths continue before
                        // reaching this line.
                        targetFileNum++;
                    }
                }
            }
            catch (Exception)
            {
                // targetFile is the last file that passed the name check, or files[0] if none did,
                // so the logged path points at the file being processed when the loop aborted.
                setMsgLog("磁気媒体届書の暗号化処理に失敗しました。" + Environment.NewLine + "[" + targetFile + "]");
                showMsgBox("暗号化処理に失敗しました。", Def.DlgType.ERR);
                procResult = Def.DlgType.ERR;
            }
        }

        /// <summary>
        /// Locks or unlocks every input while a run is in progress. Passing true also enables Run
        /// directly, without re-checking the password.
        /// </summary>
        private void enableControl(bool bEnable)
        {
            //操作部品のEnbledをtrue(true)/false(false)にし操作を不可とする
            textBoxInFolder.Enabled = bEnable;
            textBoxOutFolder.Enabled = bEnable;
            buttonInFolder.Enabled = bEnable;
            buttonOutFolder.Enabled = bEnable;
            textBoxPass.Enabled = bEnable;
            textBoxPassverify.Enabled = bEnable;
            checkBoxPassVisible.Enabled = bEnable;
            buttonEncrtpt.Enabled = bEnable;

            // Update repaints the disabled state at once, because the long run that follows only
            // pumps messages through DoEvents.
            this.Update();
        }

        /// <summary>
        /// 暗号作対象のファイルか確認する
        /// </summary>
        /// <param name="file">対象ファイル</param>
        /// <param name="targetFiles">対象ファイル名</param>
        /// <param name="targetFileExt">対象ファイル拡張子</param>
        /// <returns>対象のファイルの場合はtrue(true)、対象でない場合はfalse(false)</returns>
        private bool checkTargetFile(string file, ReadOnlyCollection<string> targetFiles, ReadOnlyCollection<string> targetFileExt)
        {
            // Matching ignores case on both sides. The first name match whose extension is in the
            // allowed set returns true; a name that matches with the wrong extension keeps
            // searching the remaining names.
            foreach (var targetFile in targetFiles)
            {
                if (Path.GetFileNameWithoutExtension(file).ToUpper() == targetFile.ToUpper())
                {
                    string fileExt = Path.GetExtension(file).ToUpper();
                    foreach (var ext in targetFileExt)
                    {
                        if (fileExt == ext)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// パスワードのチェック。NG時：文字数が足りない・半角英字（大文字、小文字）、半角数字、記号の4種が入力されていない！
        /// OK時：パスワード（確認用）で入力された文字と比較する
        /// </summary>
        private void checkPass()
        {
            // Cleared first so that every failing rule below leaves it false. Only the last branch
            // sets it true.
            this.bCheckPass = false;
            // An empty box hides the OK/NG label and disables Run without logging anything.
            if (this.textBoxPass.Text.Length == 0)
            {
                this.labelPassResult.Visible = false;
                this.setCheckPassMsg(string.Empty, Def.CheckResult.NG);
            }
            else
            {
                this.labelPassResult.Visible = true;

                // Rules are checked in order: allowed characters, then length 12 to 32, then all
                // four character kinds. Only the first failure is reported. For example,
                // "abcdefghijk1" passes the first two rules but fails the third, because it has no
                // upper-case letter or symbol.
                if (!this.regexAll.Match(this.textBoxPass.Text).Success)
                {
                    this.setCheckPassMsg("パスワード欄に使用可能な半角記号以外の記号が含まれています。", Def.CheckResult.NG);
                }
                else
                {
                    if (this.textBoxPass.Text.Length < 12 || this.textBoxPass.Text.Length > 32)
                    {
                        this.setCheckPassMsg("パスワードが12桁以上となっていません。", Def.CheckResult.NG);
                    }
                    else
                    {
                        if (!this.regexNum.Match(this.textBoxPass.Text).Success || !this.regexUpper.Match(this.textBoxPass.Text).Success ||
                            !this.regexLower.Match(this.textBoxPass.Text).Success || !this.regexSymbol.Match(this.textBoxPass.Text).Success)
                        {
                            this.setCheckPassMsg("パスワード欄に必須文字4種が入力されていません。（半角英字（大文字、小文字）、半角数字、使用可能な半角記号）", Def.CheckResult.NG);
                        }
                        else
                        {
                            this.bCheckPass = true;

                            // A valid password is then compared with the confirmation, which
                            // decides whether Run is enabled.
                            this.checkVerifyPass();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// パスワードが一致するかをチェックする。
        /// 一致する場合は〔実行〕ボタンを押下できるようにする。
        /// </summary>
        private void checkVerifyPass()
        {
            // An empty confirmation box hides its label, blanks its text and disables Run. The
            // blank text is what textBoxPass_TextChanged tests to tell whether the confirmation
            // has been used.
            if (this.textBoxPassverify.Text.Length == 0)
            {
                labelPassverifyResult.Text = "";
                labelPassverifyResult.Visible = false;
                this.setCheckPassMsg(string.Empty, Def.CheckResult.NG);
            }
            else
            {
                // When the password itself is invalid nothing changes here; Run stays disabled
                // from checkPass, and the label keeps the mismatch text set by the caller.
                if (this.bCheckPass)
                {
                    if (this.textBoxPass.Text == this.textBoxPassverify.Text)
                    {
                        this.labelPassverifyResult.ForeColor = Color.FromArgb(255, 34, 187, 34);
                        this.labelPassverifyResult.Text = "OK";
                        this.setCheckPassMsg(string.Empty, Def.CheckResult.OK);
                    }
                    else
                    {
                        this.labelPassverifyResult.ForeColor = Color.Red;
                        this.labelPassverifyResult.Text = "パスワードが一致していません。";
                        this.setCheckPassMsg(string.Empty, Def.CheckResult.NG);
                    }
                }
            }
        }


        // ***************************************************************** //
        // ***************************************************************** //
        // ***************************************************************** //


        /// <summary>
        /// 対象フォルダ：「参照」ボタンの押下
        /// 押下時、フォルダ選択ダイアログの表示を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonInFolder_Click(object sender, EventArgs e)
        {
            //ダイアログの説明を設定する
            this.folderBrowserDialog1.Description = "対象フォルダを選択してください。";

            //ダイアログを表示して、戻り値を取得する
            DialogResult dr = this.folderBrowserDialog1.ShowDialog();

            //「OK」ボタンが押下された場合
            if (dr == DialogResult.OK)
            {
                //選択したフォルダ名をテキストボックスに表示する
                this.textBoxInFolder.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// 出力フォルダ：「参照」ボタンの押下
        /// 押下時、フォルダ選択ダイアログの表示を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOutFolder_Click(object sender, EventArgs e)
        {
            //ダイアログの説明を設定する
            this.folderBrowserDialog1.Description = "出力フォルダを選択してください。";

            //ダイアログを表示して、戻り値を取得する
            DialogResult dr = this.folderBrowserDialog1.ShowDialog();

            //「OK」ボタンが押下された場合
            if (dr == DialogResult.OK)
            {
                //選択したフォルダ名をテキストボックスに表示する
                this.textBoxOutFolder.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// パスワードで暗号化したzipファイルを作成する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEncrtpt_Click(object sender, EventArgs e)
        {
            // pathCurrent saves the process current directory, because createZipFile changes it
            // for each file.
            string pathCurrent = string.Empty;
            string message = string.Empty;
            
            //初期化
            procResult = Def.DlgType.NORMAL;
            // Resets every per-run counter, list and the log so the summary reflects only this
            // run.
            this.targetFileNum = 0;
            this.textBoxMsg.Text = string.Empty;
            this.maxOverInDirList.Clear();
            this.maxOverOutDirList.Clear();
            this.corruptFileList.Clear();
            this.failZipFileList.Clear();

            //未入力チェック
            if (this.textBoxInFolder.Text.Length == 0)
            {
                //対象フォルダ未入力
                showMsgBox("「対象フォルダ」を設定してください。", Def.DlgType.ERR);
                return;
            }

            //未入力チェック
            if (this.textBoxOutFolder.Text.Length == 0)
            {
                //出力フォルダ未入力
                showMsgBox("「出力フォルダ」を設定してください。", Def.DlgType.ERR);
                return;
            }

            //対象フォルダのパス文字数が235バイト以下か確認
            if (this.sjisEnc.GetByteCount(this.textBoxInFolder.Text) > 235)
            {
                showMsgBox("「対象フォルダ」に入力されているパスが235バイトを超えています。", Def.DlgType.ERR);
                return;
            }

            //出力フォルダのパス文字数が235バイト以下か確認
            if (this.sjisEnc.GetByteCount(this.textBoxOutFolder.Text) > 235)
            {
                showMsgBox("「出力フォルダ」に入力されているパスが235バイトを超えています。", Def.DlgType.ERR);
                return;
            }

            //対象フォルダチェック（ネットワーク上フォルダ/ローカル上フォルダ） 
            if (this.sjisEnc.GetByteCount(this.textBoxInFolder.Text) < 3)
            {
                showMsgBox("「対象フォルダ」の入力形式が間違っています。\r\n（C:\\、\\\\～の形式を指定してください。）", Def.DlgType.ERR);
                return;
            }
            else if (textBoxInFolder.Text.Substring(0, 2) != @"\\" && textBoxInFolder.Text.Substring(1, 2) != @":\")
            {
                showMsgBox("「対象フォルダ」の入力形式が間違っています。\r\n（C:\\、\\\\～の形式を指定してください。）", Def.DlgType.ERR);
                return;
            }
            //出力フォルダチェック（ネットワーク上フォルダ/ローカル上フォルダ） 
            if (this.sjisEnc.GetByteCount(this.textBoxOutFolder.Text) < 3)
            {
                showMsgBox("「出力フォルダ」の入力形式が間違っています。\r\n（C:\\、\\\\～の形式を指定してください。）", Def.DlgType.ERR);
                return;
            }
            else if (textBoxOutFolder.Text.Substring(0, 2) != @"\\" && textBoxOutFolder.Text.Substring(1, 2) != @":\")
            {
                showMsgBox("「出力フォルダ」の入力形式が間違っています。\r\n（C:\\、\\\\～の形式を指定してください。）", Def.DlgType.ERR);
                return;
            }

            //対象フォルダチェック
            if (textBoxInFolder.Text.Substring(2).IndexOf(@"\\", 0) >= 0 || textBoxInFolder.Text.TrimEnd('\\') == "")
            {
                setMsgLog("対象フォルダに磁気媒体届書が存在しないため、暗号化処理を終了します。");
                showMsgBox("磁気媒体届書が存在しません。", Def.DlgType.NORMAL);
                return;
            }
            //出力フォルダチェック
            if (textBoxOutFolder.Text.Substring(2).IndexOf(@"\\", 0) >= 0 || textBoxOutFolder.Text.TrimEnd('\\') == "")
            {
                showMsgBox("指定されたフォルダへの書込が出来ません。\r\n出力フォルダを変更してください。", Def.DlgType.ERR);
                return;
            }

            // Controls are disabled from here on, so every later return first calls
            // enableControl(true).
            this.enableControl(false);

            //カレントディレクトリ作業用
            pathCurrent = Directory.GetCurrentDirectory();
            //ローカル出力フォルダ：出力フォルダ配下に日付_999連番名フォルダを作成
            //現在日時(yyMMdd)"_"連番(001～999)
            for (int i = 1; i <= 999; i++)
            {
                // Tries names of the form yyMMdd_001 up to yyMMdd_999 under the output root and
                // stops at the first one that does not exist. If all 999 exist, outDir is left at
                // _999, which the next check catches.
                outDir = textBoxOutFolder.Text.TrimEnd('\\') + @"\" + DateTime.Now.ToString("yyMMdd") + "_" + string.Format("{0:000}", i);
                if (!Directory.Exists(outDir))
                {
                    break;
                }
            }

            //出力フォルダ作成チェック
            try
            {
                // outDir still existing here means the loop found no free number.
                if (Directory.Exists(outDir))
                {
                    showMsgBox("出力フォルダ配下に本日作成されたフォルダの連番が999個を超えました。\r\n出力フォルダを変更してください。", Def.DlgType.ERR);
                    this.enableControl(true);
                    return;
                }
                // Creating and deleting the folder tests that the output root is writable; the
                // folder is created again later by createZipFile only when a zip is saved.
                Directory.CreateDirectory(outDir);
                Directory.Delete(outDir);
            }
            catch (Exception)
            {
                showMsgBox("指定されたフォルダへの書込が出来ません。\r\n出力フォルダを変更してください。", Def.DlgType.ERR);
                this.enableControl(true);
                return;
            }

            //対象フォルダが存在する場合
            if (Directory.Exists(textBoxInFolder.Text.TrimEnd('\\') + @"\"))
            {
                //対象フォルダ配下のファイルリストを取得する
                string[] files;
                try
                {
                    // Lists files in all subfolders, so createZipFile receives full paths at any
                    // depth.
                    files = Directory.GetFiles(textBoxInFolder.Text.TrimEnd('\\') + @"\", ".", SearchOption.AllDirectories);

                    //ラベル及びプログレスバーを表示する
                    this.label_progress.Visible = true;
                    this.label_progress.Update();

                    this.progress_PWSet.Visible = true;
                    // Maximum is the total file count, matching the one increment per file in
                    // createZipFile.
                    this.progress_PWSet.Value = 0;
                    this.progress_PWSet.Minimum = 0;
                    this.progress_PWSet.Maximum = files.Count();

                    //暗号化したzipファイルを作成する
                    createZipFile(files);
                    this.progress_PWSet.Value = files.Count();

                }
                catch
                {
                    // A failure while listing files, or an exception escaping createZipFile, such
                    // as the empty-array case, is reported as a normal run; the outcome then
                    // depends on the lists and targetFileNum.
                    procResult = Def.DlgType.NORMAL;
                }

                // Restores the directory that createZipFile changed.
                Directory.SetCurrentDirectory(pathCurrent);
            }

            // ERR, set by createZipFile's outer catch or by the close handler, skips the summary
            // below; only the progress display is hidden and the controls are unlocked.
            if (procResult == Def.DlgType.NORMAL || procResult == Def.DlgType.WARNING)
            {
                // Any non-empty failure list takes priority over the success and no-target
                // messages, even if some files were zipped.
                if (maxOverInDirList.Count > 0 || maxOverOutDirList.Count > 0 || corruptFileList.Count > 0 || failZipFileList.Count > 0)
                {
                    if (maxOverInDirList.Count > 0)
                    {
                        for (int i = 0; i < maxOverInDirList.Count; i++)
                        {
                            // message starts empty from its declaration here; each later list
                            // resets it first. Paths are bracketed one per line with no trailing
                            // line break.
                            message = message + "[" + maxOverInDirList[i] + "]";
                            if (i < maxOverInDirList.Count - 1)
                            {
                                message = message + Environment.NewLine;
                            }
                        }
                        setMsgLog("一部のフォルダを除いた暗号化処理が完了しました。\r\n対象フォルダ配下に235バイトを超えるフォルダ名が存在しました。\r\n下記のフォルダパスを短縮し、再度暗号化を実行してください。" + Environment.NewLine + message);
                    }

                    if (maxOverOutDirList.Count > 0)
                    {
                        message = string.Empty;
                        for (int i = 0; i < maxOverOutDirList.Count; i++)
                        {
                            message = message + "[" + maxOverOutDirList[i] + "]";
                            if (i < maxOverOutDirList.Count - 1)
                            {
                                message = message + Environment.NewLine;
                            }
                        }
                        setMsgLog("一部のフォルダを除いた暗号化処理が完了しました。\r\n出力フォルダ配下に235バイトを超えるフォルダパスを作成しようとしました。\r\n対象フォルダまたは出力フォルダを短縮し、再度暗号化を実行してください。" + Environment.NewLine + message);
                    }

                    if (corruptFileList.Count > 0)
                    {
                        message = string.Empty;
                        for (int i = 0; i < corruptFileList.Count; i++)
                        {
                            message = message + "[" + corruptFileList[i] + "]";
                            if (i < corruptFileList.Count - 1)
                            {
                                message = message + Environment.NewLine;
                            }
                        }
                        setMsgLog("一部のフォルダを除いた暗号化処理が完了しました。\r\n以下に格納された磁気媒体届書が破損している可能性があります。\r\n磁気媒体届書を確認してください。" + Environment.NewLine + message);
                    }
                    if (failZipFileList.Count > 0)
                    {
                        message = string.Empty;
                        for (int i = 0; i < failZipFileList.Count; i++)
                        {
                            message = message + "[" + failZipFileList[i] + "]";
                            if (i < failZipFileList.Count - 1)
                            {
                                message = message + Environment.NewLine;
                            }
                        }
                        setMsgLog("一部のフォルダを除いた暗号化処理が完了しました。\r\n「出力フォルダ」にファイルの出力が出来ない可能性があります。" + Environment.NewLine + message);
                    }

                    // Partial success is shown with the error icon.
                    showMsgBox("暗号化処理が完了しました。\r\n（一部フォルダを処理できませんでした。詳細をメッセージ欄より確認してください。）", Def.DlgType.ERR);
                }
                else if (this.targetFileNum == 0)
                {
                    //対象フォルダに暗号化対象ファイルが存在しない場合
                    setMsgLog("対象フォルダに磁気媒体届書が存在しないため、暗号化処理を終了します。");
                    showMsgBox("磁気媒体届書が存在しません。", Def.DlgType.NORMAL);
                }
                else
                {
                    //処理が正常の場合
                    setMsgLog("暗号化処理が完了しました。\r\n暗号化された磁気媒体届書をFD,MO,CD・DVDに書込をしてください。");
                    showMsgBox("暗号化処理が完了しました。", Def.DlgType.NORMAL);
                }
            }
            // Runs for every outcome after the folder checks, so the progress display is hidden
            // and the controls are unlocked.
            this.label_progress.Visible = false;
            this.progress_PWSet.Visible = false;
            this.enableControl(true);
        }

        /// <summary>
        /// パスワードバリデートイベント処理
        /// (パスワード内容の妥当性をチェックする)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxPass_Leave(object sender, EventArgs e)
        {
            //パスワード欄にフォーカスが存在しない事を示します。
            this.flg_Focus = true;
            // Setting flg_Focus before checkPass lets an NG message reach the log when the user
            // leaves the box.
            checkPass();
        }

        /// <summary>
        /// パスワード（確認用）バリデートイベント処理
        /// (２つのパスワードが有ればその内容をチェックする)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxPassverify_Leave(object sender, EventArgs e)
        {
            //パスワード欄にフォーカスが存在しない事を示します。
            this.flg_Focus = true;
            // The confirmation is checked only once a password has been entered; checkVerifyPass
            // also needs bCheckPass, which the password box's handlers keep up to date.
            if (this.textBoxPass.Text.Length != 0)
            {
                checkVerifyPass();
            }
        }

        /// <summary>
        /// ドラッグ＆ドロップを受け付ける
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxInFolder_DragEnter(object sender, DragEventArgs e)
        {
            //eを変更する
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Only the first dropped item is examined: the loop either returns after setting a folder
        /// or breaks on a non-folder, so dropping a file first leaves the box unchanged.
        /// </summary>
        private void textBoxInFolder_DragDrop(object sender, DragEventArgs e)
        {
            //ドロップされたすべてのファイル名を取得する
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string folder;
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                for (int i = 0; i < files.Length; i++)
                {
                    folder = files[i];
                    if (!Directory.Exists(folder))
                    {
                        break;
                    }
                    else
                    {
                        //ドロップ先のテキストボックスにフォルダパスを設定
                        textBoxInFolder.Text = folder;
                        return;
                    }
                }
            }
        }

        private void textBoxOutFolder_DragEnter(object sender, DragEventArgs e)
        {
            //eを変更する
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Same first-item rule as the input folder drop, applied to the output box.
        /// </summary>
        private void textBoxOutFolder_DragDrop(object sender, DragEventArgs e)
        {
            //ドロップされたすべてのファイル名を取得する
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string folder;
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                for (int i = 0; i < files.Length; i++)
                {
                    folder = files[i];
                    if (!Directory.Exists(folder))
                    {
                        break;
                    }
                    else
                    {
                        //ドロップ先のテキストボックスにフォルダパスを設定
                        textBoxOutFolder.Text = folder;
                        return;
                    }
                }
            }
        }

        private void textBoxMsg_MouseDown(object sender, MouseEventArgs e)
        {
            //メッセージテキストボックスのキャレットを非表示にする
            HideCaret(this.textBoxMsg.Handle);
        }
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "HideCaret", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool HideCaret(IntPtr hWnd);

        /// <summary>
        /// Runs on every keystroke with flg_Focus false, so checkPass updates the state without
        /// writing to the log.
        /// </summary>
        private void textBoxPass_TextChanged(object sender, EventArgs e)
        {
            //パスワード欄にフォーカスが存在する事を示します。
            this.flg_Focus = false;

            this.checkPass();

            // The left indicator and OK/NG label follow the password's own rules; checkPass has
            // already updated the confirmation indicator through setCheckPassMsg.
            if (this.bCheckPass == true)
            {
                this.labelPassCheck.BackColor = Color.FromArgb(255, 34, 187, 34);
                this.labelPassResult.ForeColor = Color.FromArgb(255, 34, 187, 34);
                this.labelPassResult.Text = "OK";
            }
            else
            {
                this.labelPassCheck.BackColor = Color.Red;
                this.labelPassResult.ForeColor = Color.Red;
                this.labelPassResult.Text = "NG";
                // A non-empty confirmation label means the confirmation box has content, so an
                // invalid password also marks the pair as not matching.
                if (this.labelPassverifyResult.Text != "")
                {
                    this.labelPassverifyResult.ForeColor = Color.Red;
                    this.labelPassverifyResult.Text = "パスワードが一致していません。";
                }
            }
        }

        private void textBoxPassverify_TextChanged(object sender, EventArgs e)
        {
            //パスワード欄にフォーカスが存在する事を示します。
            this.flg_Focus = false;

            // The mismatch text is set first so it stays shown whenever checkVerifyPass leaves the
            // label untouched, that is, when the password itself is invalid.
            this.labelPassverifyResult.Visible = true;
            this.labelPassverifyResult.Text = "パスワードが一致していません。";

            this.checkVerifyPass();
        }

        /// <summary>
        /// パスワードを表示するかどうか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxPassVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxPassVisible.Checked)
            {
                // A NUL PasswordChar turns masking off, so both boxes show plain text.
                this.textBoxPass.PasswordChar = '\0';   //'\0' == ASCII NULL
                this.textBoxPassverify.PasswordChar = '\0';
            }
            else
            {
                this.textBoxPass.PasswordChar = '*';
                this.textBoxPassverify.PasswordChar = '*';
            }
        }

        private void PWSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // textBoxPass is disabled only while a run is in progress, so the confirmation appears
            // only then; Cancel keeps the window open.
            if (this.textBoxPass.Enabled == false)
            {
                if (MessageBox.Show("処理を中断しウィンドウを閉じますか？", "終了確認", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    //×ボタン押下後のキャンセル
                    e.Cancel = true;
                    return;
                }
            }

            // Setting ERR means that if a run is still in progress, the summary dialogs are
            // skipped when it returns, unless a later file failure changes procResult to WARNING.
            procResult = Def.DlgType.ERR;
        }
    }
}
