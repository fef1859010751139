using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using mibevex;

// Drives the program's forms as a user would: a handler run as its click would run it, a form opened from mainForm's
// menu, a message or input box answered.
static class FormJobs
{
    public static void Call(object o, string handler)
    {
        try { o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty }); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    // Opens the form from mainForm's menu handler; when it shows, runs act on it and closes it.
    public static void Job<T>(string menuHandler, Action<T> act) where T : Form
    {
        Exception err = null;
        var main = new mainForm();
        var t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
            if (f == null) return;
            t.Stop();
            try { act(f); } catch (Exception x) { err = x; }
            f.Close();
        };
        t.Start();
        Call(main, menuHandler);
        t.Dispose();
        main.Dispose();
        if (err != null) throw err;
    }

    // Answers the next message or input box (Interaction.MsgBox / InputBox): types text into its box and presses Yes or
    // OK. Returns what the box said (Mono's message box keeps its text in msgbox_text).
    public static Func<string> Answer(string text = "")
    {
        string said = null;
        var t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Modal && x.GetType().Assembly != typeof(mainForm).Assembly);
            if (f == null) return;
            t.Stop();
            said = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) ?? f.Text;
            foreach (var box in f.Controls.OfType<TextBox>()) box.Text = text;
            f.Controls.OfType<Button>().First(b => b.Text == "Yes" || b.Text == "OK").PerformClick();
            t.Dispose();
        };
        t.Start();
        return () => said;
    }

    // Invokes the handler as the click would; each dialog it opens takes the next answer in turn (a path for file and
    // folder dialogs, the text for an input box, Yes/No for a question). Returns the texts of the message boxes.
    public static List<string> Click(Form f, string handler, params string[] answers)
    {
        var said = new List<string>();
        var queue = new Queue<string>(answers);
        var t = new Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            var d = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !x.IsDisposed && x != f);
            if (d == null || d.Tag as string == "answered") return;
            d.Tag = "answered";
            var buttons = d.Controls.OfType<Button>().ToList();
            Func<string, Button> button = text => buttons.First(b => b.Text == text);
            if (d.GetType().Name == "MessageBoxForm")
            {
                said.Add((string)d.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d));
                bool asked = queue.Count > 0 && buttons.Any(b => b.Text == queue.Peek());
                (asked ? button(queue.Dequeue()) : buttons[0]).PerformClick();
                return;
            }
            var owner = d.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(d);
            if (owner is FolderBrowserDialog fb) { fb.SelectedPath = queue.Dequeue(); button("OK").PerformClick(); }
            else if (owner is FileDialog)
            {
                d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = queue.Dequeue();
                buttons.First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            }
            else { d.Controls.OfType<TextBox>().First().Text = queue.Dequeue(); button("OK").PerformClick(); }
        };
        t.Start();
        try { f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty }); }
        catch (TargetInvocationException e) { throw e.InnerException; }
        finally { t.Stop(); t.Dispose(); }
        Xunit.Assert.Empty(queue);
        return said;
    }
}
