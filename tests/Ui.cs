using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DotNetPluginCommon;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a job as the host does and answers the forms it opens, in order: each step waits for a
/// visible form of that name, then acts on it from the form's own message loop.
/// </summary>
static class Ui
{
    public static readonly string Data = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleData.xml");

    public static void Run(Action job, params (string Form, Action<Form> Act)[] steps)
    {
        Queue<(string Form, Action<Form> Act)> pending = new Queue<(string, Action<Form>)>(steps);
        HashSet<Form> handled = new HashSet<Form>();
        Exception failure = null;
        Stopwatch watch = Stopwatch.StartNew();
        using (Timer timer = new Timer { Interval = 50 })
        {
            timer.Tick += (sender, e) =>
            {
                if (watch.Elapsed.TotalSeconds > 30)
                {
                    failure = failure ?? new TimeoutException("waiting for " + (pending.Count > 0 ? pending.Peek().Form : "the job"));
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                        open.Close();
                    return;
                }
                if (pending.Count == 0)
                    return;
                var step = pending.Peek();
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => (f.Name == step.Form || f.GetType().Name == step.Form) && f.Visible && !handled.Contains(f));
                // A form is answered once it has been shown, after its Load has run.
                if (form == null || !(bool)typeof(Form).GetField("shown_raised", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form))
                    return;
                handled.Add(form);
                pending.Dequeue();
                form.BeginInvoke((Action)(() =>
                {
                    try { step.Act(form); }
                    catch (Exception ex) { failure = failure ?? ex; form.Close(); }
                }));
            };
            timer.Start();
            job();
        }
        if (failure != null)
            throw new Exception("a step failed: " + failure.Message, failure);
        Assert.Empty(pending.Select(s => s.Form));
    }

    /// <summary>Runs the example host in this process and returns what it printed.</summary>
    public static string RunHost(params string[] args)
    {
        System.IO.StringWriter output = new System.IO.StringWriter();
        System.IO.TextWriter console = Console.Out;
        Console.SetOut(output);
        try { Assert.Equal(0, PluginHost.Program.Main(args)); }
        finally { Console.SetOut(console); }
        return output.ToString().Replace("\r", "");
    }

    /// <summary>Runs a check with the thread's culture set to the one named.</summary>
    public static void InCulture(string name, Action check)
    {
        System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(name);
        try { check(); }
        finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
    }

    public static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    /// <summary>Clicks a button, first bringing forward the tab page that holds it.</summary>
    public static void Click(Form form, string button)
    {
        Button target = Find<Button>(form, button);
        for (Control c = target; c != null; c = c.Parent)
            if (c is TabPage)
                ((TabControl)c.Parent).SelectedTab = (TabPage)c;
        target.PerformClick();
    }

    /// <summary>Answers a TadbirMessageBox after checking its text.</summary>
    public static (string, Action<Form>) Message(string contains, DialogResult answer = DialogResult.OK)
    {
        return ("TadbirMessageBox", f =>
        {
            Assert.Contains(contains, ((TadbirMessageBox)f).Message);
            Click(f, "btn" + answer);
        });
    }

    /// <summary>Chooses files in the file dialog.</summary>
    public static (string, Action<Form>) OpenFiles(params string[] files)
    {
        return ("DialogForm", f =>
        {
            ComboBox fileName = f.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First();
            fileName.Text = string.Join(" ", files.Select(file => "\"" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file) + "\""));
            f.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
        });
    }

    /// <summary>Chooses a row of the host's pick list by its text.</summary>
    public static (string, Action<Form>) Pick(string item)
    {
        return ("PickList", f =>
        {
            ListBox list = Find<ListBox>(f, "lstItems");
            list.SelectedIndex = list.Items.IndexOf(item);
            f.AcceptButton.PerformClick();
        });
    }
}
