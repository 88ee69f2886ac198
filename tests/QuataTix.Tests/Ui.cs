using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace QuataTix.Tests
{
    /// <summary>
    /// Drives the program's forms on the test thread. Modal forms (message boxes, dialogs) that the code
    /// under test opens are answered by queued handlers, polled by a WinForms timer on this thread.
    /// </summary>
    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>"caption: text" of each message box, the title of each other dialog, in order.</summary>
        public static readonly List<string> Shown = new List<string>();
        static readonly Queue<Func<Form, bool>> handlers = new Queue<Func<Form, bool>>();
        /// <summary>The modal forms answered, with the time of the answer.</summary>
        static readonly Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
        [ThreadStatic] static System.Windows.Forms.Timer timer;

        /// <summary>Clears the queue and Shown, and starts the timer on this thread.</summary>
        public static void Reset()
        {
            handlers.Clear();
            Shown.Clear();
            seen.Clear();
            if (timer == null)
            {
                timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Poll();
                timer.Start();
            }
        }

        public static void Answer(params Func<Form, bool>[] answers)
        {
            if (timer == null) Reset();
            foreach (var a in answers) handlers.Enqueue(a);
        }

        static void Poll()
        {
            // Mono shows the same form again when a file dialog is reused.
            foreach (Form f in seen.Keys.Where(x => x.IsDisposed || !x.Visible).ToList()) seen.Remove(f);
            // A dialog that its answer left open would keep the test waiting for ever: it is closed, and Close fails the test.
            foreach (Form f in seen.Where(x => DateTime.Now - x.Value > TimeSpan.FromSeconds(30)).Select(x => x.Key).ToList())
            {
                Shown.Add("left open: " + f.Text);
                seen[f] = DateTime.MaxValue;
                f.BeginInvoke((Action)(() => f.DialogResult = DialogResult.Cancel));
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || f.InvokeRequired || !f.Visible || seen.ContainsKey(f)) continue;
                seen[f] = DateTime.Now;
                string text = MessageText(f);
                Shown.Add(text == null ? f.Text : f.Text + ": " + text);
                var handler = handlers.Count > 0 ? handlers.Dequeue() : null;
                // Run the answer from the form's own message loop, so that a dialog it opens is polled too.
                f.BeginInvoke((Action)(() =>
                {
                    if (handler == null || !handler(f)) f.DialogResult = DialogResult.Cancel;
                }));
            }
        }

        /// <summary>The text of a message box, or null for another form.</summary>
        public static string MessageText(Form f)
        {
            var field = f.GetType().GetField("msgbox_text", Any);
            return field == null ? null : (string)field.GetValue(f);
        }

        /// <summary>Clicks the button with this text (a message box's OK, Yes, No, Cancel...).</summary>
        public static Func<Form, bool> Click(string text)
        {
            return f =>
            {
                if (MessageText(f) != null)
                {
                    f.DialogResult = (DialogResult)Enum.Parse(typeof(DialogResult), text, true);
                    return true;
                }
                var button = Controls(f).OfType<Button>().FirstOrDefault(b => string.Equals(b.Text.Replace("&", ""), text, StringComparison.OrdinalIgnoreCase));
                if (button == null) return false;
                button.PerformClick();
                return true;
            };
        }

        /// <summary>Answers Mono's open/save file dialog with this path.</summary>
        public static Func<Form, bool> ChooseFile(string path)
        {
            return f =>
            {
                var dialog = OwnerDialog(f) as FileDialog;
                if (dialog == null) return false;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
                return true;
            };
        }

        /// <summary>Answers the folder picker (FolderBrowserDialog) with this folder.</summary>
        public static Func<Form, bool> ChooseFolder(string path)
        {
            return f =>
            {
                var dialog = OwnerDialog(f) as FolderBrowserDialog;
                if (dialog == null) return false;
                typeof(FolderBrowserDialog).GetField("selectedPath", Any).SetValue(dialog, path);
                f.DialogResult = DialogResult.OK;
                return true;
            };
        }

        /// <summary>Runs act on the dialog (fill its fields, press its buttons).</summary>
        public static Func<Form, bool> With(Action<Form> act)
        {
            return f => { act(f); return true; };
        }

        static CommonDialog OwnerDialog(Form f)
        {
            var field = f.GetType().GetField("owner", Any);
            return field == null ? null : field.GetValue(f) as CommonDialog;
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var child in Controls(c)) yield return child;
            }
        }

        public static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
        }

        /// <summary>Pumps until the condition holds or the time runs out; returns the condition.</summary>
        public static bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!condition() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
            return condition();
        }

        public static object Call(object target, string method, params object[] args)
        {
            var type = target as Type ?? target.GetType();
            var m = type.GetMethods(Any).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { return m.Invoke(target is Type ? null : target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Calls an event handler (sender, EventArgs) of the form.</summary>
        public static object Handle(object target, string handler)
        {
            return Call(target, handler, target, EventArgs.Empty);
        }

        public static T Get<T>(object target, string name)
        {
            var type = target.GetType();
            var field = type.GetField(name, Any);
            return (T)(field != null ? field.GetValue(target) : type.GetProperty(name, Any).GetValue(target));
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Any).SetValue(target, value);
        }

        /// <summary>A fresh empty folder under the test run's temp folder.</summary>
        public static string TempDir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "quatatix-tests", name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Starts Main_Form as Program.Main does (cultures, working folder with Devices.xml and the product
        /// lists), with the application data folder in a fresh temp folder (or the given one), and shows it.
        /// </summary>
        public static Main_Form NewMainForm(string appData = null, string hpAddress = "http://127.0.0.1:9/")
        {
            // No test reaches any address but this machine's.
            Define.HP_Address = hpAddress;
            Reset();
            CultureInfo.CurrentUICulture = new CultureInfo("");
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("ja-JP");
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Define.AppDataFolderDir = appData ?? TempDir("appdata");
            Define.IniFilePath = Path.Combine(Define.AppDataFolderDir, Define.IniFileName);
            Define.InfoFilePath = Path.Combine(Define.AppDataFolderDir, Define.InfoFileName);
            var form = new Main_Form();
            form.Show();
            Pump(100);
            return form;
        }

        /// <summary>Closes a Main_Form, answering its save prompt with No when one is shown.</summary>
        public static void Close(Form form)
        {
            Answer(Click("No"));
            form.Close();
            Pump(50);
            handlers.Clear();
            form.Dispose();
            // Fonts and graphics left by the test are finalized here, not while the next test draws: libgdiplus
            // was seen to corrupt its heap now and then when a finalizer freed a font.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Shown.Any(s => s.StartsWith("left open: "))) throw new InvalidOperationException(string.Join("\n", Shown));
        }
    }
}
