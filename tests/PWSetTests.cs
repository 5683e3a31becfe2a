/*
 * Drives a live PWSet form through reflection, reading private controls by field name and invoking
 * private handlers directly, so renaming a control or handler in PWSet breaks these tests only
 * when they run. Each test gets a freshly shown form and its own temporary folder, and both are
 * removed in Dispose. While a handler runs, a timer closes any other open form and records its
 * caption, which lets the tests check which dialogs appeared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PWSet.Tests
{
    /// <summary>
    /// PWSet の画面を通した各処理のテスト (MONO_IOMAP=all で \\tmp\... 形式のフォルダを使う)
    /// </summary>
    public class PWSetTests : IDisposable
    {
        /// <summary>
        /// Instance with both visibilities lets GetField and GetMethod find private members; static
        /// members are not matched.
        /// </summary>
        private const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        private const string validPass = "Abcdefgh123#";
        private readonly PWSet form = new PWSet();
        private readonly List<string> captions = new List<string>();
        /// <summary>
        /// Eight hex characters of a new Guid give each test instance its own folder under the temp
        /// path.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pwset_" + Guid.NewGuid().ToString("N").Substring(0, 8));

        public PWSetTests()
        {
            Directory.CreateDirectory(dir);
            // The form is shown so its controls are live and the closing test can check that it is
            // still visible.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// An unknown name makes GetField return null and this throws NullReferenceException; a
        /// wrong T throws InvalidCastException.
        /// </summary>
        private T get<T>(string name)
        {
            return (T)typeof(PWSet).GetField(name, flags).GetValue(form);
        }

        /// <summary>
        /// private メソッドを呼び、その間に開いたメッセージボックスを閉じてキャプションを記録する
        /// </summary>
        private void call(string name, params object[] args)
        {
            // A Windows Forms timer ticks on the UI thread, and a modal dialog runs its own
            // message loop, so ticks still fire while the invoked method waits on a message box.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot because closing a box removes it from OpenForms during
                // the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    captions.Add(box.Text);
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                typeof(PWSet).GetMethod(name, flags).Invoke(form, args);
            }
            finally
            {
                // Stopping in finally keeps a handler that throws from leaving the timer closing
                // forms in later steps.
                timer.Stop();
            }
        }

        /// <summary>
        /// /tmp/... を画面に入力する \\tmp\... 形式にする
        /// </summary>
        private static string winPath(string path)
        {
            // For example, "/tmp/pwset_1a2b3c4d/in" becomes "\\tmp\pwset_1a2b3c4d\in"; TrimStart
            // drops every leading slash.
            return @"\\" + path.TrimStart('/').Replace('/', '\\');
        }

        private void typePass(string pass, string verify)
        {
            // The result labels are read right after these assignments, so the form must react to
            // the text change itself, without any focus change.
            get<TextBox>("textBoxPass").Text = pass;
            get<TextBox>("textBoxPassverify").Text = verify;
        }

        /// <summary>
        /// 対象・出力フォルダと正しいパスワードを入力して〔実行〕を押す
        /// </summary>
        private void run(string inDir, string outDir)
        {
            get<TextBox>("textBoxInFolder").Text = winPath(inDir);
            get<TextBox>("textBoxOutFolder").Text = winPath(outDir);
            typePass(validPass, validPass);
            call("buttonEncrtpt_Click", this, EventArgs.Empty);
        }

        private string log
        {
            get { return get<TextBox>("textBoxMsg").Text; }
        }

        [Fact]
        public void StartsWithRunDisabledAndPasswordNG()
        {
            Assert.False(get<Button>("buttonEncrtpt").Enabled);
            Assert.Equal("NG", get<Label>("labelPassResult").Text);
        }

        [Fact]
        public void PasswordCheckEnablesRunOnlyForValidMatchingPassword()
        {
            typePass(validPass, validPass);
            Assert.Equal("OK", get<Label>("labelPassResult").Text);
            Assert.Equal("OK", get<Label>("labelPassverifyResult").Text);
            Assert.True(get<Button>("buttonEncrtpt").Enabled);

            // Each pair is a password that breaks one rule (a disallowed symbol, eleven
            // characters, or no uppercase letter) and a fragment of the message expected in the
            // log.
            var rules = new[]
            {
                new[] { "Abcdefgh123#~", "使用可能な半角記号以外" },
                new[] { "Abcdefg123#", "12桁以上" },
                new[] { "abcdefgh123#", "必須文字4種" },
            };
            foreach (var rule in rules)
            {
                typePass(rule[0], rule[0]);
                Assert.Equal("NG", get<Label>("labelPassResult").Text);
                Assert.False(get<Button>("buttonEncrtpt").Enabled);
                // Typing alone sets NG silently; the explanation is written only when focus leaves
                // the password box.
                Assert.DoesNotContain(rule[1], log);

                call("textBoxPass_Leave", this, EventArgs.Empty);
                Assert.Contains(rule[1], log);
                // Clearing the log lets the next rule's DoesNotContain check start from nothing.
                get<TextBox>("textBoxMsg").Text = string.Empty;
            }

            // The confirmation differs by one trailing character, so the verify label shows the
            // mismatch text instead of OK.
            typePass(validPass, validPass + "X");
            Assert.Equal("パスワードが一致していません。", get<Label>("labelPassverifyResult").Text);
            Assert.False(get<Button>("buttonEncrtpt").Enabled);
        }

        [Fact]
        public void ShowPasswordSwitchesMasking()
        {
            CheckBox visible = get<CheckBox>("checkBoxPassVisible");
            visible.Checked = true;
            // '\0' means the text box shows characters unmasked.
            Assert.Equal('\0', get<TextBox>("textBoxPass").PasswordChar);
            Assert.Equal('\0', get<TextBox>("textBoxPassverify").PasswordChar);
            visible.Checked = false;
            Assert.Equal('*', get<TextBox>("textBoxPass").PasswordChar);
            Assert.Equal('*', get<TextBox>("textBoxPassverify").PasswordChar);
        }

        [Fact]
        public void DroppingFolderSetsBoxAndFileDoesNot()
        {
            string file = Path.Combine(dir, "a.txt");
            File.WriteAllText(file, "a");
            foreach (var box in new[] { "InFolder", "OutFolder" })
            {
                call("textBox" + box + "_DragDrop", this, drop(dir));
                // A dropped folder is written as the raw path, not in the \\tmp\ form; the file
                // dropped next leaves that folder in place.
                Assert.Equal(dir, get<TextBox>("textBox" + box).Text);
                call("textBox" + box + "_DragDrop", this, drop(file));
                Assert.Equal(dir, get<TextBox>("textBox" + box).Text);
            }
        }

        private static DragEventArgs drop(string path)
        {
            // FileDrop data holds a string array of paths, with zero key state and coordinates.
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { path });
            return new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
        }

        [Fact]
        public void RunRejectsMissingOrMalformedFolders()
        {
            string outDir = Path.Combine(dir, "out");
            Directory.CreateDirectory(outDir);
            get<TextBox>("textBoxOutFolder").Text = winPath(outDir);

            // The first run has an empty input folder and the second a relative path without the
            // leading \\; each must show an error and write nothing to the output folder.
            call("buttonEncrtpt_Click", this, EventArgs.Empty);
            get<TextBox>("textBoxInFolder").Text = "tmp\\in";
            call("buttonEncrtpt_Click", this, EventArgs.Empty);

            Assert.Equal(new[] { "エラー", "エラー" }, captions);
            Assert.Empty(Directory.GetFileSystemEntries(outDir));
        }

        [Fact]
        public void RunWithoutFilingsReportsNone()
        {
            string inDir = Path.Combine(dir, "in");
            Directory.CreateDirectory(inDir);
            File.WriteAllText(Path.Combine(inDir, "other.csv"), "a");
            // Neither file name counts as a target file, so the run ends with a single notice
            // dialog.
            File.WriteAllText(Path.Combine(inDir, "10101-shutoku.txt"), "a");
            run(inDir, dir);

            Assert.Equal(new[] { "通知" }, captions);
            Assert.Contains("存在しないため", log);
        }

        [Fact]
        public void RunSkipsLongFoldersAndLogsNewestFirst()
        {
            string today = DateTime.Now.ToString("yyMMdd");
            string inDir = Path.Combine(dir, "in");
            string sub = new string('s', 30);
            string outDir = Path.Combine(dir, new string('o', 100), new string('o', 100));
            // An existing today_001 folder makes the next output folder today_002, whose path with
            // the 200 'o' characters passes the 235-byte limit.
            Directory.CreateDirectory(Path.Combine(outDir, today + "_001"));
            string deep = Path.Combine(inDir, sub, new string('d', 120), new string('d', 120));
            Directory.CreateDirectory(deep);
            // The CSV sits under a short path, but the TXT lies under two 120-character folders,
            // which passes the same limit on the input side.
            File.WriteAllText(Path.Combine(inDir, sub, "SHFD0006.CSV"), "a");
            File.WriteAllText(Path.Combine(deep, "KPFD0006.TXT"), "a");
            run(inDir, outDir);

            Assert.Equal(new[] { "エラー" }, captions);
            // Splitting on the 60-dash separator into two pieces means the log holds exactly two
            // entries, the output-folder message before the input-folder one.
            string[] entries = log.Split(new[] { new string('-', 60) }, StringSplitOptions.None);
            Assert.Equal(2, entries.Length);
            Assert.Contains("出力フォルダ配下に235バイト", entries[0]);
            Assert.Contains(today + "_002", entries[0]);
            Assert.Contains("対象フォルダ配下に235バイト", entries[1]);
            Assert.Contains(new string('d', 120), entries[1]);
            Assert.False(Directory.Exists(Path.Combine(outDir, today + "_002")));
        }

        [Fact]
        public void ClosingDuringRunAsksAndCancelKeepsForm()
        {
            // Disabling the controls puts the form in its running state, so closing asks for
            // confirmation; the timer closes that box without confirming, and the form stays open.
            call("enableControl", false);
            call("Close");
            Assert.Equal(new[] { "終了確認" }, captions);
            Assert.True(form.Visible);
        }
    }
}
