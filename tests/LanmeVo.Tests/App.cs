using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using LanmeVo;

/// <summary>Runs the main window as the program does, in a data folder of its own, and answers its dialogs.</summary>
public static class App
{
    public static readonly string Root = Path.Combine(Path.GetTempPath(), "lanmevo-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
    public static string Work { get { return Path.Combine(Root, "work"); } }
    public static string DataPath { get { return Path.Combine(Root, "config", "Elnero", "CDL210"); } }
    public static string Db { get { return DataPath + "\\LanmeVo.db"; } }

    /// <summary>Texts of the message boxes shown, in order.</summary>
    public static readonly List<string> Messages = new List<string>();
    /// <summary>Answers for the next message boxes (OK when empty).</summary>
    public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
    /// <summary>What to do with a modal window that is not a message box; true when handled.</summary>
    public static Func<Form, bool> OnDialog;

    static App()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
        Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
        AppDomain.CurrentDomain.DomainUnload += delegate { StopLogger(); };
    }

    public static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
    static Process logger;
    /// <summary>The logger stand-in's state lines (stderr), one per command it received.</summary>
    public static readonly List<string> LoggerLog = new List<string>();

    /// <summary>Joins the logger stand-in of the given type and recording (a file in stubs/ or a full path) to a port COM3 in the working directory, in place of one joined before.</summary>
    public static void Logger(string type, string recording)
    {
        StopLogger();
        int seen = LoggerLog.Count;
        logger = Process.Start(new ProcessStartInfo("socat", "PTY,link=COM3,raw,echo=0 \"EXEC:python3 " + Repo + "/stubs/logger.py " + type + " " + Path.Combine(Repo, "stubs", recording) + "\"")
        { WorkingDirectory = Work, UseShellExecute = false, RedirectStandardError = true });
        logger.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (LoggerLog) LoggerLog.Add(e.Data); };
        logger.BeginErrorReadLine();
        Until(() => File.Exists(Path.Combine(Work, "COM3")) && LoggerLog.Count > seen, 5); // linked and ready
    }

    static void StopLogger()
    {
        if (logger == null || logger.HasExited) return;
        logger.Kill();
        logger.WaitForExit(10000);
        File.Delete(Path.Combine(Work, "COM3"));
    }

    /// <summary>Fresh data and settings; setup may prepare them before the main window starts.</summary>
    public static void Reset(Action setup = null)
    {
        StopLogger();
        lock (LoggerLog) LoggerLog.Clear();
        if (Directory.Exists(Root)) Directory.Delete(Root, true);
        Directory.CreateDirectory(Work);
        Directory.CreateDirectory(DataPath);
        Messages.Clear();
        Answers.Clear();
        OnDialog = null;
        setup?.Invoke();
    }

    /// <summary>Creates and loads the main window on a UI thread of its own and runs body with it.</summary>
    public static void Run(Action<Form1> body)
    {
        Exception error = null;
        Thread thread = new Thread(() =>
        {
            Directory.SetCurrentDirectory(Work);
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };
            answer.Tick += delegate { AnswerDialogs(); };
            answer.Start();
            // an exception the window does not catch fails the test (Mono would show a dialog that nobody answers)
            ThreadExceptionEventHandler failed = (s, e) => { if (error == null) error = e.Exception; };
            Application.ThreadException += failed;
            Form1 form = null;
            try
            {
                form = new Form1();
                form.Show();
                Application.DoEvents();
                body(form);
            }
            catch (Exception e) { error = e; }
            finally
            {
                if (form != null) form.Close();
                answer.Dispose();
                Application.ThreadException -= failed;
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        if (!thread.Join(TimeSpan.FromMinutes(3)))
            throw new TimeoutException("still open: " + string.Join(", ", Application.OpenForms.Cast().Select(f => f.GetType().Name)));
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    static void AnswerDialogs()
    {
        foreach (Form dialog in new List<Form>(Application.OpenForms.Cast()))
        {
            if (!dialog.Visible || !dialog.Modal) continue;
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(dialog));
                dialog.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
            }
            else if (OnDialog != null && OnDialog(dialog)) { }
        }
    }

    static IEnumerable<Form> Cast(this FormCollection forms)
    {
        foreach (Form f in forms) yield return f;
    }

    /// <summary>Waits, letting the window work, until done() holds or the time runs out.</summary>
    public static bool Until(Func<bool> done, int seconds = 20)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done())
        {
            if (DateTime.Now > end) return false;
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return true;
    }

    /// <summary>Runs SQL on the program's database (or the file given) and returns the first column of each row.</summary>
    public static List<object> Sql(string sql, string file = null)
    {
        List<object> rows = new List<object>();
        using (SQLiteConnection db = new SQLiteConnection("data source=" + (file ?? Db)))
        {
            db.Open();
            using (SQLiteCommand command = new SQLiteCommand(sql, db))
            using (SQLiteDataReader reader = command.ExecuteReader())
                while (reader.Read()) rows.Add(reader[0]);
        }
        return rows;
    }

    public static T Get<T>(this object owner, string field)
    {
        return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>Clicks a button or menu item of the window, as a user does.</summary>
    public static void Press(this object owner, string control)
    {
        object c = owner.Get<object>(control);
        if (c is ToolStripItem) ((ToolStripItem)c).PerformClick(); else ((Button)c).PerformClick();
        Application.DoEvents();
    }
}
