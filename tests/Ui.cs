using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

/// <summary>Helpers that drive Windows Forms from a test: private members, clicks, modal dialogs.</summary>
static class Ui
{
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    public static T Get<T>(object o, string name) => (T)(o.GetType().GetField(name, All)?.GetValue(o) ?? o.GetType().GetProperty(name, All).GetValue(o));
    public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, All).Invoke(o, args);

    /// <summary>Runs action; while it waits in a modal loop, answer(form) is called once for each
    /// new form of the given type (any type for null) that opens. answer runs from the message
    /// loop, not inside the timer's tick, so that it may open modal dialogs of its own.</summary>
    public static void WhileModal(string formType, Action<Form> answer, Action action)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        var seen = new System.Collections.Generic.HashSet<Form>(Application.OpenForms.Cast<Form>());
        timer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if ((formType == null || f.GetType().Name == formType) && f.Visible && seen.Add(f))
                    f.BeginInvoke(new Action(() => answer(f)));
        };
        timer.Start();
        try { action(); } finally { timer.Stop(); }
    }

    /// <summary>Answers a message box with the button of that result; returns its text.</summary>
    public static string Answer(Form box, DialogResult result)
    {
        string text = Get<string>(box, "msgbox_text");
        Get<Button[]>(box, "buttons").First(b => b?.Text == result.ToString()).PerformClick();
        return text;
    }

    public static void Pump(Func<bool> until, int seconds = 20)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!until() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }
}
