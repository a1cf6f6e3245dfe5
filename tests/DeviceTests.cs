/*
 * Runs Form1 against a device at a fixed path that answers each line with "OK " and the line. The
 * tests cover connecting, sending from the command box, command buttons, resending a shown line,
 * scripts, repeat and the log, then the receive and close behaviour of Comms. xUnit builds a new
 * instance for each test, so the constructor resets the settings every time. Answers arrive on the
 * receive thread, so checks on shown lines poll through Shows, which keeps the UI thread pumping
 * for up to five seconds.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MideTec;
using Xunit;

/// <summary>
/// The jobs that go through the serial port, against the device stand-in that stubs/up.sh
/// brings up: it answers each line with "OK " and the line.
/// </summary>
public class DeviceTests
{
    /// <summary>
    /// Fresh saves this as PORT, so Ui.Start connects to it.
    /// </summary>
    const string Device = "/tmp/ttyTERMINAL";

    public DeviceTests()
    {
        Ui.Fresh(Device);
    }

    static string[] Shown(Form1 form)
    {
        // The lb list box is the display, and its items are the shown lines in order.
        return Ui.Field<ListBox>(form, "lb").Items.Cast<string>().ToArray();
    }

    static bool Shows(Form1 form, params string[] lines)
    {
        // Order and count are ignored: it holds once each given line is shown at least once, and
        // gives false after five seconds.
        return Ui.Wait(() => lines.All(Shown(form).Contains));
    }

    /// <summary>Answers the file dialog that Scripts opens with the file given.</summary>
    static void Choose(Form dialog, string file)
    {
        // The first editable combo box in the dialog is taken as its file name box.
        dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
        Ui.Press(dialog, "Open");
    }

    /// <summary>Types the line into the command box and presses Enter; gives the box.</summary>
    static TextBox Enter(Form1 form, string line)
    {
        var box = Ui.Field<TextBox>(form, "txtUserCommand");
        box.Text = line;
        // '\r' is the character that Enter produces, passed to the handler as a real key press
        // would pass it.
        Ui.Call(form, "txtUserCommand_KeyPress", box, new KeyPressEventArgs('\r'));
        return box;
    }

    static string Script(params string[] lines)
    {
        // GetTempFileName creates an empty file, which WriteAllLines overwrites with one command
        // per line.
        string file = Path.GetTempFileName();
        File.WriteAllLines(file, lines);
        return file;
    }

    [Fact]
    public void StartConnectsToSavedPortAndConnectTogglesIt()
    {
        var form = Ui.Start();
        var com = Ui.Field<ToolStripMenuItem>(form, "cOMToolStripMenuItem");
        var connect = Ui.Field<ToolStripMenuItem>(form, "connectToolStripMenuItem");
        // Once connected, the COM item shows the port name on pale green and the connect item
        // offers DisConnect. After a disconnect the item reads "COM" again.
        Assert.Equal(Device, com.Text);
        Assert.Equal(System.Drawing.Color.PaleGreen, com.BackColor);
        Assert.Equal("DisConnect", connect.Text);

        connect.PerformClick();
        Assert.False(COMMS.Comms.IsOpen());
        Assert.Equal("Connect", connect.Text);
        Assert.Equal("COM", com.Text);

        connect.PerformClick();
        Assert.True(COMMS.Comms.IsOpen());
        Assert.Equal("DisConnect", connect.Text);
        Ui.Close(form);
    }

    [Fact]
    public void EnterSendsTheLineAndTheAnswerShows()
    {
        var form = Ui.Start();
        // The command box is expected to be emptied once the line is sent.
        Assert.Equal("", Enter(form, "VER").Text);
        Assert.True(Shows(form, "VER", "OK VER"));
        Ui.Close(form);
    }

    [Fact]
    public void LeftClickOnCommandButtonSendsItsText()
    {
        var form = Ui.Start();
        var date = Ui.Field<FlowLayoutPanel>(form, "flowLayoutPanel1").Controls[0];
        // A left button press sends the button's text. The right button deletes it instead, as
        // FormTests shows.
        Ui.Call(form, "doButtonCmd", date, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        Assert.True(Shows(form, "Date", "OK Date"));
        Ui.Close(form);
    }

    [Fact]
    public void DoubleClickOnLineSendsItAgain()
    {
        var form = Ui.Start();
        var lb = Ui.Field<ListBox>(form, "lb");
        // SetText puts the line into the display as if it had been received. Resending it shows it
        // a second time, so the count below is 2.
        form.SetText("AGAIN");
        lb.SelectedIndex = 0;
        Ui.Call(form, "lb_DoubleClick", lb, System.EventArgs.Empty);
        Assert.True(Shows(form, "OK AGAIN"));
        Assert.Equal(2, Shown(form).Count(line => line == "AGAIN"));
        Ui.Close(form);
    }

    [Fact]
    public void ScriptRunSendsEachLineOnce()
    {
        var form = Ui.Start();
        string script = Script("ONE", "TWO");
        Ui.Answering(d => Choose(d, script), Ui.Field<ToolStripMenuItem>(form, "mnuMacroRun").PerformClick);
        Assert.True(Shows(form, "ONE", "OK ONE", "TWO", "OK TWO"));
        // Wait with a condition that never holds is a 500 ms pause that keeps the UI pumping, long
        // enough for a second run of the script to show a duplicate.
        Ui.Wait(() => false, 500);
        Assert.Equal(1, Shown(form).Count(line => line == "OK ONE"));
        Ui.Close(form);
    }

    [Fact]
    public void RepeatRunsTheScriptUntilUnchecked()
    {
        var form = Ui.Start();
        var repeat = Ui.Field<ToolStripMenuItem>(form, "repeatToolStripMenuItem");
        string script = Script("LOOP");
        // Clicking repeat asks for the script and checks the item. Three or more answers below
        // prove the script loops rather than running once.
        Ui.Answering(d => Choose(d, script), repeat.PerformClick);
        Assert.True(repeat.Checked);
        Assert.True(Ui.Wait(() => Shown(form).Count(line => line == "OK LOOP") >= 3));

        repeat.PerformClick();
        Assert.False(repeat.Checked);
        // The first second lets any line already in flight arrive. The display must then stay the
        // same size for the next second.
        Ui.Wait(() => false, 1000);
        int count = Shown(form).Length;
        Ui.Wait(() => false, 1000);
        Assert.Equal(count, Shown(form).Length);
        Ui.Close(form);
    }

    [Fact]
    public void LogHoldsSentAndReceivedLines()
    {
        string log = Ui.Log;
        // Deleting the file first leaves only this test's lines in it. The log is read after the
        // second click has stopped it.
        File.Delete(log);
        var form = Ui.Start();
        var logItem = Ui.Field<ToolStripMenuItem>(form, "startLogToolStripMenuItem");
        logItem.PerformClick();
        Enter(form, "LOGGED");
        Assert.True(Shows(form, "OK LOGGED"));
        logItem.PerformClick();
        Assert.Equal(new[] { "LOGGED", "OK LOGGED" }, File.ReadAllLines(log));
        Ui.Close(form);
    }

    [Fact]
    public void RxGivesEmptyAfterCloseAndTxWhileClosedSendsNothing()
    {
        Assert.True(COMMS.Comms.open(Device, "9600"));
        string received = null;
        var waiting = new Thread(() => received = COMMS.Comms.rx());
        waiting.Start();
        Thread.Sleep(100);
        // rx holds the reading lock while ReadLine blocks for up to its 500 ms timeout, so close
        // waits for that read. The closed port makes the read fail and rx gives "". The second rx
        // finds no port at all, which the same catch turns into "".
        COMMS.Comms.close(true);
        waiting.Join();
        Assert.Equal("", received);
        Assert.Equal("", COMMS.Comms.rx());

        // With no port open, tx sends nothing, so no answer to LOST is waiting when the port
        // reopens, and rx times out with "".
        COMMS.Comms.tx("LOST");
        Assert.True(COMMS.Comms.open(Device, "9600"));
        Assert.Equal("", COMMS.Comms.rx());
        COMMS.Comms.close(true);

        // An answer still on its way as the port closes is not read from the file opened next.
        string file = Script("kept");
        Assert.True(COMMS.Comms.open(Device, "9600"));
        waiting = new Thread(() => COMMS.Comms.rx());
        waiting.Start();
        Thread.Sleep(100);
        // LATE is sent while rx is waiting, so its answer can arrive just as the port closes.
        COMMS.Comms.tx("LATE");
        COMMS.Comms.close(true);
        // The file is opened right after the close, so it may get the handle the port gave up. Its
        // first line must still be "kept", which shows that the waiting read did not consume it.
        using (var reader = new StreamReader(file))
        {
            // This gives the waiting rx time to read, if it still could, before the file is
            // checked.
            Thread.Sleep(200);
            Assert.Equal("kept", reader.ReadLine());
        }
        // Joining ends the reader thread before the next test opens the port.
        waiting.Join();
    }
}
