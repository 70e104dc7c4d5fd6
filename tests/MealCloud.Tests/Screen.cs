// Test helpers: the cloud stand-in on a port of its own for each test, a WinForms entry run on its
// own thread, keys sent through the controls' own message path, and the program's log files.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CloudStub;
using DrasaRia.Common;

namespace MealCloud.Tests
{
    internal sealed class Cloud : IDisposable
    {
        private static int nextPort = 18090;

        public readonly CloudServer Server;

        public readonly string Url;

        public Cloud()
        {
            // Each Cloud gets a new port, starting at 18091, so a server stopped by an earlier
            // test never answers a later one.
            int port = Interlocked.Increment(ref nextPort);
            Server = new CloudServer(port, "store001", "123456");
            Server.Start();
            Url = string.Format("http://127.0.0.1:{0}/", port);
            // The program reads the cloud address from this shared setting, so it always talks to
            // the Cloud made last.
            SysConfig.GetInstance().SysINIData.ApiUrl = Url;
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    internal static class Screen
    {
        public const int WM_KEYDOWN = 0x100;
        public const int WM_CHAR = 0x102;

        /// <summary>
        /// All forms run on one thread, as in the program: WinForms under Mono posts every
        /// background worker's end to the first thread that made a control.
        /// </summary>
        private static readonly Control ui = StartUi();

        private static Control StartUi()
        {
            Control control = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                // Application.Run is started again whenever it returns, so the thread keeps
                // pumping messages after an entry's own loop ends.
                while (true)
                {
                    Application.Run();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test host alive.
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            return control;
        }

        /// <summary>Runs an entry on the forms' thread; the event is set when it returns.</summary>
        public static ManualResetEvent Run(Action main)
        {
            ManualResetEvent ended = new ManualResetEvent(false);
            // BeginInvoke lets Run return while the entry is still running its own message loop.
            ui.BeginInvoke(new Action(() =>
            {
                try
                {
                    main();
                }
                finally
                {
                    ended.Set();
                }
            }));
            return ended;
        }

        /// <summary>Starts the display as its exe does, and waits for its first numbers.</summary>
        public static FrmMain Start(out ManualResetEvent main)
        {
            main = Run(() => Program.Main(new string[0]));
            FrmMain form = Open<FrmMain>();
            PropertyInfo served = typeof(FrmMain).GetProperty("lstGetMealnoServed", BindingFlags.NonPublic | BindingFlags.Instance);
            // The served list stays null until the first load has finished.
            Until(() => Get(form, () => served.GetValue(form) != null), "numbers loaded");
            return form;
        }

        public static void OpenWebSocket()
        {
            DrasaRia.WebStock.WebStockInfo.OpenWebSocket();
            Until(() => DrasaRia.WebStock.WebStockInfo.wsSocket.IsAlive, "WebSocket open");
        }

        /// <summary>Waits up to a minute, as a first start under Mono can be slow.</summary>
        public static void Until(Func<bool> condition, string what)
        {
            // 1200 tries at 50 ms each make one minute.
            for (int i = 0; i < 1200; i++)
            {
                try
                {
                    if (condition())
                    {
                        return;
                    }
                }
                catch (InvalidOperationException)
                {
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException(what);
        }

        public static T Open<T>() where T : Form
        {
            T form = null;
            // Only a visible form with a handle is taken, so Invoke on it works.
            Until(() => (form = Application.OpenForms.Cast<Form>().ToArray().OfType<T>().FirstOrDefault(f => f.IsHandleCreated && f.Visible)) != null, typeof(T).Name);
            return form;
        }

        /// <summary>Waits for the message box, answers it and gives its text.</summary>
        public static string Answer(DialogResult result)
        {
            DrasaRiaMessageBox box = Open<DrasaRiaMessageBox>();
            string text = Get(box, () =>
            {
                // Setting DialogResult closes the modal box; the label is read in the same call,
                // before the box goes away.
                box.DialogResult = result;
                return box.Controls.OfType<Label>().First().Text;
            });
            // Waits for disposal so the next Open cannot find this box again.
            Until(() => box.IsDisposed, "message box closed");
            return text;
        }

        public static T Get<T>(Control control, Func<T> func)
        {
            return (T)control.Invoke(func);
        }

        /// <summary>Sends a key message to the control's WndProc, as the keyboard does.</summary>
        public static void Key(Control control, int msg, int key)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            // BeginInvoke, so a key that opens a modal box does not block the test thread.
            control.BeginInvoke(new Action(() => wndProc.Invoke(control, new object[] { Message.Create(control.Handle, msg, (IntPtr)key, IntPtr.Zero) })));
        }

        public static void Click(Control control)
        {
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            control.BeginInvoke(new Action(() => onClick.Invoke(control, new object[] { EventArgs.Empty })));
        }

        public static void Type(Control control, string text)
        {
            // An empty text sends only Enter.
            foreach (char c in text + "\r")
            {
                Key(control, WM_CHAR, c);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            // A name that does not exist gives a NullReferenceException, because GetField returns
            // null.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>The non-empty numbers of a grid of FrmMain.</summary>
        public static string Grid(FrmMain form, string panel)
        {
            // Empty cells are skipped, so a grid with no numbers gives "".
            return Get(form, () => string.Join(",", Field<TableLayoutPanel>(form, panel).Controls.Cast<Control>().Select(c => c.Text).Where(t => t != "")));
        }

        public static string Log(string kind)
        {
            // The program writes one log file for each kind and day.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", string.Format("{0}_{1:yyyyMMdd}.log", kind, DateTime.Now));
            if (!File.Exists(path))
            {
                return "";
            }
            // FileShare.ReadWrite lets the file be read while the program still has it open for
            // writing.
            using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
