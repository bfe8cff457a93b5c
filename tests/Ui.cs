using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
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
    public static string Data = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleData.xml");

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
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Name == step.Form && f.Visible && !handled.Contains(f));
                if (form == null)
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

    public static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    public static void Click(Form form, string button)
    {
        Find<Button>(form, button).PerformClick();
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
