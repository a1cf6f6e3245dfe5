using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MideTec;

/// <summary>
/// Drives Form1 as the program joins it: starts and closes it, calls its handlers, and answers
/// the modal dialogs that they open.
/// </summary>
static class Ui
{
    const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

    public static ApplicationSettingsBase Settings
    {
        get { return (ApplicationSettingsBase)typeof(Form1).Assembly.GetType("MideTec.Properties.Settings").GetProperty("Default").GetValue(null); }
    }

    /// <summary>Where StartLog writes: TERMINAL.LOG on the Desktop.</summary>
    public static readonly string Log = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop), "TERMINAL.LOG");

    /// <summary>Settings as after a first start with nothing saved, on the given port.</summary>
    public static void Fresh(string port)
    {
        Settings["UpgradeRequired"] = false;
        Settings["PORT"] = port;
        Settings["BAUD"] = "9600";
        Settings["BUTTONS"] = null;
        Settings["ACTGRP"] = "";
        Settings["FONT"] = "";
    }

    /// <summary>Shows the form, which runs Form1_Load; a message it shows is answered OK.</summary>
    public static Form1 Start()
    {
        var form = new Form1();
        Answering(dialog => Press(dialog, "OK"), form.Show);
        Application.DoEvents();
        return form;
    }

    /// <summary>Closes the form, as the end of the program does, and ends its receive thread.</summary>
    public static void Close(Form1 form)
    {
        form.Close();
        Field<Thread>(form, "rxThread").Abort();
    }

    public static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, Members).GetValue(target);
    }

    public static void Call(object target, string method, params object[] args)
    {
        target.GetType().GetMethod(method, Members).Invoke(target, args);
    }

    /// <summary>Runs action; each modal dialog that it opens is handed to answer.</summary>
    public static void Answering(Action<Form> answer, Action action)
    {
        using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (dialog.Modal && dialog.Visible && dialog.DialogResult == DialogResult.None) answer(dialog);
                }
            };
            timer.Start();
            action();
        }
    }

    /// <summary>Clicks the dialog's button with that text.</summary>
    public static void Press(Form dialog, string text)
    {
        dialog.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
    }

    /// <summary>Types text into the dialog's box and presses OK.</summary>
    public static void Type(Form dialog, string text)
    {
        dialog.Controls.OfType<TextBox>().First().Text = text;
        Press(dialog, "OK");
    }

    /// <summary>Keeps the UI thread working until done holds, for at most the time given.</summary>
    public static bool Wait(Func<bool> done, int milliseconds = 5000)
    {
        var clock = Stopwatch.StartNew();
        while (!done() && clock.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return done();
    }
}
