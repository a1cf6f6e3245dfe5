/*
 * Checks Form1 behaviour that needs no device: button groups and how they persist in settings,
 * command buttons, the display list, help, logging, the port dialog and failures of Comms.open.
 * The port saved by the constructor does not exist, and Ui.Start answers any message shown at
 * start with OK. Dialogs that handlers open are answered through Ui.Answering, mostly with
 * TypeOrOK. Persistence is checked by closing the form, reloading the settings from storage and
 * starting a new form.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MideTec;
using Xunit;

/// <summary>The jobs that need no serial device: the port named here does not exist.</summary>
public class FormTests
{
    const string NoPort = "/dev/no-such-port";
    /// <summary>
    /// This is one reused right click: on the panel it adds a command button, and on a command
    /// button it deletes that button.
    /// </summary>
    static readonly MouseEventArgs RightClick = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);

    public FormTests()
    {
        Ui.Fresh(NoPort);
    }

    static string[] PanelButtons(Form1 form)
    {
        // These are the panel's button texts in order, which are the commands of the active group.
        return Ui.Field<FlowLayoutPanel>(form, "flowLayoutPanel1").Controls.Cast<Control>().Select(c => c.Text).ToArray();
    }

    static string[] MenuNames(Form1 form, string menu)
    {
        // The select and delete menus each list one item per group name.
        return Ui.Field<ToolStripMenuItem>(form, menu).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
    }

    static ButtonGroup Group(Form1 form, string name)
    {
        // FirstOrDefault gives null when no group has the name, which is how deletion is asserted.
        return Ui.Field<List<ButtonGroup>>(form, "myGroups").FirstOrDefault(g => g.Name == name);
    }

    static void TypeOrOK(Form dialog, string text)
    {
        // One helper answers both kinds of dialog: an input box gets the text, and a message
        // without a text box gets OK.
        if (dialog.Controls.OfType<TextBox>().Any()) Ui.Type(dialog, text); else Ui.Press(dialog, "OK");
    }

    [Fact]
    public void StartWithNoSavedGroupsMakesDefaultGroupWithDate()
    {
        var form = Ui.Start();
        // With BUTTONS null, loading makes one group "Default" holding a single "Date" button and
        // makes it active.
        Assert.Equal(new[] { "Date" }, PanelButtons(form));
        Assert.Equal(new[] { "Default" }, MenuNames(form, "selectToolStripMenuItem"));
        Assert.Equal("Default", Ui.Field<string>(form, "activeGrp"));
        Ui.Close(form);
    }

    [Fact]
    public void CloseAndStartAgainRestoresGroupsActiveGroupFontAndBounds()
    {
        var form = Ui.Start();
        // The new group "Work" becomes active, so the VER button below is added to Work and not to
        // Default.
        Ui.Answering(d => TypeOrOK(d, "Work"), () => Ui.Call(form, "newToolStripMenuItem_Click", null, null));
        Ui.Answering(d => TypeOrOK(d, "VER"), () => Ui.Call(form, "flowLayoutPanel1_MouseDown", null, RightClick));
        // setFont is expected to apply to the display and to be saved: 14 pt comes back on the
        // next start.
        Ui.Call(form, "setFont", new Font(FontFamily.GenericMonospace, 14f));
        form.Bounds = new Rectangle(40, 30, 500, 600);
        Ui.Close(form);
        // Reload rereads stored settings and drops in-memory values, so the next form sees only
        // what closing the form saved.
        Ui.Settings.Reload();

        form = Ui.Start();
        Assert.Equal(new[] { "Default", "Work" }, MenuNames(form, "selectToolStripMenuItem"));
        Assert.Equal(new[] { "Date" }, Group(form, "Default").Buttons);
        Assert.Equal("Work", Ui.Field<string>(form, "activeGrp"));
        Assert.Equal(new[] { "VER" }, PanelButtons(form));
        Assert.Equal(14f, Ui.Field<ListBox>(form, "lb").Font.Size);
        Assert.Equal(new Rectangle(40, 30, 500, 600), form.Bounds);
        Ui.Close(form);
    }

    [Fact]
    public void GroupsAreMadeSelectedAndDeletedAndNamesStayUnique()
    {
        var form = Ui.Start();
        Ui.Answering(d => TypeOrOK(d, "Work"), () => Ui.Call(form, "newToolStripMenuItem_Click", null, null));
        Assert.Equal("Work", Ui.Field<string>(form, "activeGrp"));
        Assert.Empty(PanelButtons(form));

        // A second group named "Work" is refused: both menus still list two names, and there are
        // two groups.
        Ui.Answering(d => TypeOrOK(d, "Work"), () => Ui.Call(form, "newToolStripMenuItem_Click", null, null));
        Assert.Equal(new[] { "Default", "Work" }, MenuNames(form, "deleteToolStripMenuItem"));
        Assert.Equal(2, Ui.Field<List<ButtonGroup>>(form, "myGroups").Count);

        // Item 0 of the select menu is Default, and selecting it shows its Date button.
        Ui.Field<ToolStripMenuItem>(form, "selectToolStripMenuItem").DropDownItems[0].PerformClick();
        Assert.Equal(new[] { "Date" }, PanelButtons(form));

        // Item 1 of the delete menu is Work, and its confirmation is answered OK. The test expects
        // activeGrp to be null afterwards.
        Ui.Answering(d => Ui.Press(d, "OK"), Ui.Field<ToolStripMenuItem>(form, "deleteToolStripMenuItem").DropDownItems[1].PerformClick);
        Assert.Equal(new[] { "Default" }, MenuNames(form, "selectToolStripMenuItem"));
        Assert.Equal(new[] { "Default" }, MenuNames(form, "deleteToolStripMenuItem"));
        Assert.Null(Group(form, "Work"));
        Assert.Null(Ui.Field<string>(form, "activeGrp"));

        // Spare is made and then deleted, so no usable active group is saved. The next start is
        // expected to fall back to Default with its Date button.
        Ui.Answering(d => TypeOrOK(d, "Spare"), () => Ui.Call(form, "newToolStripMenuItem_Click", null, null));
        Ui.Answering(d => Ui.Press(d, "OK"), Ui.Field<ToolStripMenuItem>(form, "deleteToolStripMenuItem").DropDownItems[1].PerformClick);
        Ui.Close(form);
        Ui.Settings.Reload();
        form = Ui.Start();
        Assert.Equal("Default", Ui.Field<string>(form, "activeGrp"));
        Assert.Equal(new[] { "Date" }, PanelButtons(form));
        Ui.Close(form);
    }

    [Fact]
    public void CommandButtonIsAddedToActiveGroupAndDeleted()
    {
        var form = Ui.Start();
        // A right click on the panel asks for the command text and appends it to both the panel
        // and the active group.
        Ui.Answering(d => TypeOrOK(d, "VER"), () => Ui.Call(form, "flowLayoutPanel1_MouseDown", null, RightClick));
        Assert.Equal(new[] { "Date", "VER" }, PanelButtons(form));
        Assert.Equal(new[] { "Date", "VER" }, Group(form, "Default").Buttons);

        var button = Ui.Field<FlowLayoutPanel>(form, "flowLayoutPanel1").Controls[1];
        // A right click on a command button asks for confirmation. OK removes it from the panel
        // and from the group.
        Ui.Answering(d => Ui.Press(d, "OK"), () => Ui.Call(form, "doButtonCmd", button, RightClick));
        Assert.Equal(new[] { "Date" }, PanelButtons(form));
        Assert.Equal(new[] { "Date" }, Group(form, "Default").Buttons);
        Ui.Close(form);
    }

    [Fact]
    public void ClearTextEmptiesTheListAndHelpFillsIt()
    {
        var form = Ui.Start();
        var lb = Ui.Field<ListBox>(form, "lb");
        Ui.Field<ToolStripMenuItem>(form, "helpToolStripMenuItem").PerformClick();
        // Help is expected to put the version line first in the display.
        Assert.StartsWith("MideTec V", (string)lb.Items[0]);
        Assert.Contains("ClearText: clears display.", lb.Items.Cast<string>());

        Ui.Field<ToolStripMenuItem>(form, "clearListToolStripMenuItem").PerformClick();
        Assert.Empty(lb.Items);
        Ui.Close(form);
    }

    [Fact]
    public void LogAppendsShownLinesToTerminalLogOnDesktop()
    {
        string log = Ui.Log;
        // The existing line "earlier" shows that logging appends rather than overwrites.
        File.WriteAllText(log, "earlier\n");
        var form = Ui.Start();
        var logItem = Ui.Field<ToolStripMenuItem>(form, "startLogToolStripMenuItem");
        // Holding the file with FileShare.None makes starting the log fail. The message it shows
        // is answered OK, and the item then reads "StartLog".
        using (File.Open(log, FileMode.Open, FileAccess.Read, FileShare.None))
        {
            Ui.Answering(d => Ui.Press(d, "OK"), logItem.PerformClick);
        }
        Assert.Equal("StartLog", logItem.Text);
        // A line shown while not logging must not reach the file.
        form.SetText("unlogged");

        logItem.PerformClick();
        Assert.Equal("Stop Log", logItem.Text);
        form.SetText("first");
        form.SetText("second");
        // The item reads "Stop Log" while logging and "Start Log" after stopping. Only the two
        // lines shown in between are appended.
        logItem.PerformClick();
        Assert.Equal("Start Log", logItem.Text);
        Assert.Equal(new[] { "earlier", "first", "second" }, File.ReadAllLines(log));

        // Logging is left running here, and closing the form must still leave "third" in the file.
        logItem.PerformClick();
        form.SetText("third");
        Ui.Close(form);
        Assert.Equal(new[] { "earlier", "first", "second", "third" }, File.ReadAllLines(log));
    }

    [Fact]
    public void PortDialogOkStoresPortAndBaud()
    {
        var form = Ui.Start();
        Ui.Answering(d =>
        {
            // Only the port dialog is filled in. Any other dialog, such as a message, just gets
            // OK.
            if (d is port)
            {
                Ui.Field<ComboBox>(d, "cmbPort").Text = "/dev/ttyS9";
                Ui.Field<ComboBox>(d, "cmbBaud").Text = "19200";
            }
            Ui.Press(d, "OK");
        }, Ui.Field<ToolStripMenuItem>(form, "cOMToolStripMenuItem").PerformClick);
        // The values are read from settings in memory straight after OK, where btnOK_Click put
        // them.
        Assert.Equal("/dev/ttyS9", Ui.Settings["PORT"]);
        Assert.Equal("19200", Ui.Settings["BAUD"]);
        Ui.Close(form);
    }

    [Fact]
    public void OpenFailsForMissingPortAndBadBaud()
    {
        // The missing port fails at Open and "fast" fails at int.Parse. open catches both and
        // returns false, and neither call stores a port, so IsOpen stays false.
        Assert.False(COMMS.Comms.open(NoPort, "9600"));
        Assert.False(COMMS.Comms.open(NoPort, "fast"));
        Assert.False(COMMS.Comms.IsOpen());
    }
}
