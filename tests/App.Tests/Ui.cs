using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every form of the test run lives on one STA thread, as in the program. Modal dialogs are
/// answered from a timer that ticks inside their loops.
/// </summary>
internal static class Ui
{
    private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

    private static Exception handlerError;

    static Ui()
    {
        // The export names files from dates, so every thread formats them the same way.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        Thread thread = new Thread(() =>
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (sender, e) => handlerError = e.Exception;
            foreach (Action action in Work.GetConsumingEnumerable())
            {
                action();
            }
        });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public static void Run(Action action)
    {
        Exception error = null;
        ManualResetEventSlim done = new ManualResetEventSlim();
        Work.Add(() =>
        {
            handlerError = null;
            try
            {
                action();
                error = handlerError;
            }
            catch (Exception e)
            {
                error = e is TargetInvocationException ? e.InnerException : e;
            }
            done.Set();
        });
        Assert.True(done.Wait(TimeSpan.FromMinutes(1)), "the UI thread did not finish");
        if (error != null)
        {
            ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    public static void WaitFor(Func<bool> condition)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Application.DoEvents();
    }

    /// <summary>
    /// Runs action and hands each form it opens to answer. Returns what was shown: a message box
    /// as "MessageBox:" and its text, any other form as its type's name.
    /// </summary>
    public static List<string> Answering(Action action, Action<Form> answer = null)
    {
        List<Form> before = Application.OpenForms.Cast<Form>().ToList();
        List<Form> seen = new List<Form>();
        List<string> shown = new List<string>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !before.Contains(f) && !seen.Contains(f));
            // The export's progress form closes by itself, often before a tick sees it.
            if (form != null && !(form is MailExportForm))
            {
                seen.Add(form);
                string text = Field<string>(form, "msgbox_text");
                shown.Add(text != null ? "MessageBox:" + text : form.GetType().Name);
                // Posted, so that a dialog the answer opens is answered too: Mono does not tick a
                // timer again while its Tick handler runs.
                form.BeginInvoke(new MethodInvoker(() => (answer ?? Ok)(form)));
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
        return shown;
    }

    /// <summary>Clicks the form's OK button, or closes it with OK.</summary>
    public static void Ok(Form form)
    {
        Button ok = Controls(form).OfType<Button>().FirstOrDefault(b => b.Text == "OK");
        if (ok != null)
        {
            ok.PerformClick();
        }
        else
        {
            form.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// Answers Mono's "Save As" dialog by typing path as the file name and clicking Save; any
    /// other form gets OK.
    /// </summary>
    public static Action<Form> SaveAs(string path)
    {
        return form =>
        {
            if (form.Text != "Save As")
            {
                Ok(form);
                return;
            }
            // The file-name box is the last plain ComboBox: the file-type box comes before it.
            Controls(form).Last(c => c.GetType() == typeof(ComboBox)).Text = path;
            Controls(form).OfType<Button>().First(b => b.Text == "Save").PerformClick();
        };
    }

    public static IEnumerable<Control> Controls(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control grandChild in Controls(child))
            {
                yield return grandChild;
            }
        }
    }

    public static T Field<T>(object owner, string name)
    {
        for (Type type = owner.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (field != null)
            {
                return (T)field.GetValue(owner);
            }
        }
        return default(T);
    }

    public static void SetField(object owner, string name, object value)
    {
        owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
    }

    /// <summary>Calls a private method of the program, such as an event handler.</summary>
    public static object Call(object owner, string name, params object[] arguments)
    {
        return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, arguments);
    }

    public static void DoubleClick(object owner, string handler)
    {
        Call(owner, handler, null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
    }
}
