/*
 * A serial-terminal window: text typed in the box, a clicked command button or a double-clicked
 * list line is sent with COMMS.Comms.tx and echoed, while a background thread polls COMMS.Comms.rx
 * and shows what arrives. All display output passes through SetText, which moves to the UI thread
 * and, while logging is on, also writes the line to a file. Command buttons live in named
 * ButtonGroup objects that Form1_Load rebuilds from settings and Form1_FormClosing saves back, and
 * populateFlowControl shows one group at a time in the panel. Script files are sent line by line
 * on their own thread, once or in a loop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using COMMS;
using System.Diagnostics;
using System.Collections.Specialized;
using System.Reflection;
using System.Drawing;

namespace MideTec
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Started once in Form1_Load and never joined; as a background thread it does not keep the
        /// process alive.
        /// </summary>
        Thread rxThread;
        /// <summary>
        /// Set true only after streamWrite has been opened, so SetText never writes to a writer
        /// that failed to open.
        /// </summary>
        bool logging;
        StreamWriter streamWrite;
        /// <summary>
        /// Kept in the order groups were added; Form1_Load falls back to element 0 when no active
        /// group was saved.
        /// </summary>
        List<ButtonGroup> myGroups = new List<ButtonGroup>();
        /// <summary>
        /// Null means no group is shown; it gates adding buttons by right-clicking the panel and
        /// triggers the Default group at load.
        /// </summary>
        String activeGrp;
        /// <summary>
        /// Written on the UI thread and read by script threads after each pass, hence volatile so
        /// the change is seen.
        /// </summary>
        volatile bool repeatMacro = false;
        /// <summary>
        /// Staging collection for the saved groups: cleared after loading and refilled in
        /// Form1_FormClosing just before it is stored.
        /// </summary>
        private StringCollection all = new StringCollection();

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Port and baud come from the settings the COM dialog edits, so calling this again applies
        /// a newly chosen port.
        /// </summary>
        private void openComms()
        {
            string port = Properties.Settings.Default.PORT;
            string baudrate = Properties.Settings.Default.BAUD;

            // Any open connection is closed first, so reopening after a port change does not
            // collide with the old one.
            COMMS.Comms.close(true);
            if (COMMS.Comms.open(port, baudrate)==true)
            {
                connectToolStripMenuItem.Text = "DisConnect";
                this.cOMToolStripMenuItem.Text = port;
                this.cOMToolStripMenuItem.BackColor = System.Drawing.Color.PaleGreen;
            }
            else
            {
                MessageBox.Show("Could not open port " + port);
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // True on the first start after an upgrade; the older settings are copied in and
                // the help text is shown once.
                if (Properties.Settings.Default.UpgradeRequired)
                {
                    Properties.Settings.Default.Upgrade();
                    Properties.Settings.Default.UpgradeRequired = false;
                    Properties.Settings.Default.Save();
                    help();
                }
                if (Properties.Settings.Default.BUTTONS != null)
                {
                    // Each entry is the group name followed by its commands, joined with '\n', as
                    // written at closing; "Default\nDate" gives group Default with one button,
                    // Date.
                    all = Properties.Settings.Default.BUTTONS;
                    if (all.Count >0)
                    {
                        string[] strs;
                        string myname;
                        foreach(string str in all)
                        {
                            strs = str.Split('\n');
                            myname = strs[0];
                            List<string> cmds = new List<string>();
                            cmds.AddRange(strs);
                            // Drops the name so only commands remain; an entry with just a name
                            // gives an empty group.
                            cmds.RemoveAt(0);
                            addNewGroup(myname, cmds);
                        }
                        // A saved name that matches no group still becomes active, but no buttons
                        // are shown for it.
                        if (Properties.Settings.Default.ACTGRP != "")
                        {
                            populateFlowControl(Properties.Settings.Default.ACTGRP);
                        }
                        else
                        {
                            ButtonGroup bg = myGroups[0];
                            populateFlowControl(bg.Name);
                        }

                    }
                }
                // After this, activeGrp is null only if no groups were saved, which the next block
                // handles.
                all.Clear();

                //if no buttongroups create a default one.
                if (this.activeGrp == null)
                {
                    var tmpList = new List<string>();
                    tmpList.Add("Date");
                    addNewGroup("Default", tmpList);
                    populateFlowControl("Default");
                }

                /* get fonts */
                if (Properties.Settings.Default.FONT != "")
                {
                    System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));

                    // The string is the one TypeConverter.ConvertToString produced at closing, so
                    // the two calls must use the same converter.
                    Font newFont = (Font)converter.ConvertFromString(Properties.Settings.Default.FONT);
                    setFont(newFont);
                }

                /* Open COMMS     */
                openComms();

                // receive thread
                rxThread = new Thread(new ThreadStart(rxThreadHandler));
                rxThread.IsBackground = true;
                rxThread.Start();

                /* Form layout */
                this.Top = Properties.Settings.Default.TOP;
                this.Left = Properties.Settings.Default.LEFT;
                this.Height = Properties.Settings.Default.HEIGHT;
                this.Width = Properties.Settings.Default.WIDTH;

                //txtUserCommand set on focus.
                this.ActiveControl = txtUserCommand;

            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                this.Close();
            }
        }
        /// <summary>
        /// Lets SetText pass itself to Invoke when called from the receive or script thread.
        /// </summary>
        private delegate void SetTextCallback(string text);

        public void SetText(string text)
        {
            // Invoke is synchronous, so a background caller waits until the line is added, keeping
            // lines in order.
            if (this.lb.InvokeRequired)
            {
                // It's on a different thread, so use Invoke
                SetTextCallback d = new SetTextCallback(SetText);
                this.lb.Invoke(d, new object[] { text });
            }
            else
            {
                // It's on the same thread, no need for Invoke
                if (logging)
                {
                    // Runs on the UI thread, so streamWrite is only touched from that thread.
                    streamWrite.WriteLine(text);
                }
                this.lb.Items.Add(text);
                // Selecting the newest line scrolls the list to it.
                this.lb.SelectedIndex = this.lb.Items.Count - 1;
                if (this.lb.Items.Count > 10000) this.lb.Items.RemoveAt(0);
            }
        }

        /// <summary>
        /// Polls forever; whenever rx returns a non-empty string it is shown, and while the port is
        /// closed it checks once a second instead of spinning.
        /// </summary>
        public void rxThreadHandler()
        {
            while (true)
            {
                if (COMMS.Comms.IsOpen())
                {
                    String data = COMMS.Comms.rx();
                    if (data != "")
                    {
                        SetText(data);
                    }
                }
                else
                {
                    Thread.Sleep(1000);
                }
            }
        }

        private void txtUserCommand_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Marks the Enter key as handled so it is not passed on to the text box.
                e.Handled = true;
                // The text is sent even when empty, then echoed and the box cleared for the next
                // command.
                COMMS.Comms.tx(txtUserCommand.Text);
                SetText(txtUserCommand.Text);
                txtUserCommand.Text = "";
            }
        }

        /// <summary>
        /// Replaces the list contents with usage text and the entry assembly's version.
        /// </summary>
        private void help()
        {
            var cmdList = new string[] {
                "MideTec V" + Assembly.GetEntryAssembly().GetName().Version,
                "",
                "Click 'Button Group->New' to create a new button group.",
                "Click 'Button Group->Delete' to delete a button group.",
                "Click 'Button Group->Select' to select the active button group.",
                "",
                "Right click in buttons frame to add command button.",
                "Left click a command button to execute.",
                "Right click a command button to delete.",
                "",
                "Double click in here to re-execute a previous command.",
                "Right click in here to change text size.",
                "",
                "StartLog: to log comms traffic to file TERMINAL.LOG on desktop.",
                "",
                "ClearText: clears display.",
                "",
                "Script: create, edit and run script.",
                "        scripts are dumb. They can only be used for simple download",
                "        of commands to controller. There is no processing of the responses",
                "        and cannot be used as a programming language to automate stuff.",
            };
            lb.Items.Clear();
            lb.Items.AddRange(cmdList);
            }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            help();
        }

        private void cOMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally; the port is reopened afterwards whatever the dialog returns, using
            // the settings it may have changed.
            Form port = new port();

            port.ShowDialog();
            port.Dispose();

            openComms();
        }

        /// <summary>
        /// Toggles the connection; the menu text and COM item colour show the state, and openComms
        /// sets them back on success.
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (COMMS.Comms.IsOpen())
            {
                COMMS.Comms.close(true);
                connectToolStripMenuItem.Text = "Connect";
                cOMToolStripMenuItem.Text = "COM";
                cOMToolStripMenuItem.BackColor = System.Drawing.Color.OrangeRed;
            }
            else
            {
                openComms();
            }
        }
        private void startLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (logging == true)
            {
                try
                {
                    streamWrite.Close();
                    streamWrite.Dispose();
                }
                catch (Exception x)
                {
                    MessageBox.Show(x.Message);
                }
                logging = false;
                startLogToolStripMenuItem.Text = "Start Log";
            }
            else
            {
                string logfile = "";
                try
                {
                    // TERMINAL.LOG on the desktop, opened for appending, so earlier sessions are
                    // kept.
                    logfile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\TERMINAL.LOG";
                    streamWrite = new StreamWriter(logfile, true);
                    // Reached only if the writer opened; on failure logging stays off and the menu
                    // text is unchanged.
                    logging = true;
                    startLogToolStripMenuItem.Text = "Stop Log";
                }
                catch (Exception x)
                {
                    MessageBox.Show(x.Message);
                }
            }
        }

        private void clearListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lb.Items.Clear();
        }

        //Add button groups
        void addNewGroup(string grpName, List<string>cmds)
        {
            // Duplicate names are detected by the Select submenu texts, not by myGroups; the
            // comparison is case-sensitive, and a duplicate is ignored after a warning.
            foreach (ToolStripMenuItem menuItem in this.selectToolStripMenuItem.DropDownItems)
            {
                if (menuItem.Text == grpName)
                {
                    MessageBox.Show("Group already exists!","New Group",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            myGroups.Add(new ButtonGroup(grpName, cmds));

            //Add the name to the del and sel lists
            ToolStripMenuItem menuItem2 = new ToolStripMenuItem();
            menuItem2.Text = grpName;
            menuItem2.Click += new System.EventHandler(MenuItemDelHandler);
            this.deleteToolStripMenuItem.DropDownItems.Add(menuItem2);
            menuItem2 = new ToolStripMenuItem();
            menuItem2.Text = grpName;
            menuItem2.Click += new System.EventHandler(MenuItemSelHandler);
            this.selectToolStripMenuItem.DropDownItems.Add(menuItem2);
        }

        //New group button group
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string grpName="";
            var commands = new List<string>();
            if (InputBox.Show("New Group Button", "Enter new Group Name", ref grpName) == System.Windows.Forms.DialogResult.OK)
            {
                // A new group starts empty and is made active at once; if the name already exists,
                // that group is shown instead.
                addNewGroup(grpName, commands);
                populateFlowControl(grpName);
            }
        }

        //delete button group
        private void MenuItemDelHandler(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            int tgt = -1;

            if (MessageBox.Show("Confirm deletion of " + menuItem.Text, 
                "Delete Group", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)==DialogResult.OK)
            {
                this.deleteToolStripMenuItem.DropDownItems.Remove(menuItem);
                // The Select item for the group is a different object with the same text, so it is
                // looked up by text before removing.
                foreach (ToolStripMenuItem tmp in this.selectToolStripMenuItem.DropDownItems)
                {
                    if (menuItem.Text == tmp.Text)
                    {
                        menuItem = tmp;
                    }
                }
                this.selectToolStripMenuItem.DropDownItems.Remove(menuItem);
                this.flowLayoutPanel1.Controls.Clear();
                this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
                int cnt = 0;
                foreach (ButtonGroup bg in myGroups)
                {
                    // Groups are matched by name; with duplicates the last match would be removed.
                    if (bg.Name == menuItem.Text)
                    {
                        tgt = cnt;
                    }
                    cnt++;
                }
                if (tgt != -1)
                {
                    myGroups.RemoveAt(tgt);
                }
                // After a delete no group is active, so right-clicking the panel does nothing
                // until a group is selected, and the next start shows the first group.
                activeGrp = null;
                Properties.Settings.Default.ACTGRP = "";
            }
        }

        /// <summary>
        /// Bound to MouseDown rather than Click so both right (delete) and left (send) presses
        /// reach it.
        /// </summary>
        private void doButtonCmd(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            int i;

            switch (e.Button)
            {
                case System.Windows.Forms.MouseButtons.Right:
                    i = 0;
                    bool confirmed = true;
                    foreach (ButtonGroup bg in this.myGroups)
                    {
                        // Only the active group is asked about; a Cancel leaves both the group and
                        // the panel untouched.
                        if(bg.Name==this.activeGrp)
                        {
                            if(MessageBox.Show("Confirm deletion of "+btn.Text,"Delete Button",
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question)==DialogResult.OK)
                            {
                                bg.remove(btn.Text);
                            }
                            else
                            {
                                confirmed = false; //get out before doing anything else.
                                break;
                            }
                        }
                    }
                    // If no group matches activeGrp no prompt appears, and the buttons are still
                    // removed from the panel.
                    if (confirmed)
                    {
                        // Runs backwards because disposing a control removes it from the Controls
                        // collection and shifts later indexes; every button with that text goes.
                        for (i = this.flowLayoutPanel1.Controls.Count - 1; i >= 0; i--)
                        {
                            Control btn2 = this.flowLayoutPanel1.Controls[i];
                            if (btn2.Text == btn.Text)
                            {
                                btn2.Dispose();
                            }
                        }
                    }
                    break;
                case System.Windows.Forms.MouseButtons.Left:
                    // Echoed before sending, so the command appears above any reply.
                    SetText(btn.Text); //set for echo to display
                    COMMS.Comms.tx(btn.Text);
                    txtUserCommand.Focus();
                    break;
            }
        }
        private void addNewFlowButton(string btnName)
        {
            var btn = new System.Windows.Forms.Button();
            btn.Text = btnName;
            // AutoSize with GrowAndShrink sizes each button to its text, letting the flow panel
            // wrap them.
            btn.AutoSize = true;
            btn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(btn);
            btn.MouseDown += new System.Windows.Forms.MouseEventHandler(doButtonCmd);
        }

        // not context sensitive
        private void populateFlowControl(string group)
        {
            // activeGrp and the saved ACTGRP are set before the search, so an unknown name still
            // becomes active while the panel keeps its old contents.
            this.activeGrp = group;
            // remember when closing application
            Properties.Settings.Default.ACTGRP = group;
            foreach (ButtonGroup bg in myGroups)
            {
                if (bg.Name == group)
                {
                    // The panel is cleared only when a matching group is found, then refilled from
                    // that group's commands in order.
                    this.flowLayoutPanel1.Controls.Clear();
                    this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    foreach (string str in bg.Buttons)
                    {
                        addNewFlowButton(str);
                    }
                }
            }
        }

        //change active button group
        private void MenuItemSelHandler(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            populateFlowControl(menuItem.Text);
        }

        //Add new button
        private void flowLayoutPanel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Fires for clicks on the panel background; clicks on buttons go to doButtonCmd.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                string btnName="";

                if (activeGrp != null)
                {
                    if (InputBox.Show("New Button", "Enter new Command", ref btnName) == System.Windows.Forms.DialogResult.OK)
                    {
                        // Empty names are ignored; otherwise the button is shown at once and
                        // appended to the active group's list.
                        if (btnName != "")
                        {
                            addNewFlowButton(btnName);
                            foreach (ButtonGroup bg in myGroups)
                            {
                                if (bg.Name == activeGrp)
                                {
                                    bg.add(btnName);
                                }
                            }
                        }
                    }
                }

            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            /* save button groups */
            foreach (ButtonGroup bg in myGroups)
            {
                // Each group is stored as its name followed by its commands, joined by '\n', the
                // format Form1_Load splits.
                List<string> tmpList = bg.Buttons;
                tmpList.Insert(0, bg.Name);
                string[] strArr = tmpList.ToArray();
                all.Add(string.Join("\n", strArr));
            }
            Properties.Settings.Default.BUTTONS = all;

            /* save form dimensions */

            if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
            {
                Properties.Settings.Default.TOP = this.Top;
                Properties.Settings.Default.LEFT = this.Left;
                Properties.Settings.Default.HEIGHT = this.Height;
                Properties.Settings.Default.WIDTH = this.Width;
            }

            //Font
            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));
            // Only the list font is stored; setFont at the next load applies it to the buttons as
            // well.
            string fontnm = converter.ConvertToString(this.lb.Font);
            Properties.Settings.Default.FONT = fontnm;

            COMMS.Comms.close(true);

            // A running log is stopped, so that its buffered lines are written and the file closed.
            if (logging) startLogToolStripMenuItem_Click(sender, e);

            // One Save persists everything set here and elsewhere, including ACTGRP set by
            // populateFlowControl.
            Properties.Settings.Default.Save();
        }

        private void mnuMacroNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens new.txt on the desktop in Notepad for writing a script.
                System.Diagnostics.Process.Start("Notepad.exe ",
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\new.txt");
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        private void mnuMacroEdit_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Macro Files|*.txt";
                ofd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                DialogResult res = ofd.ShowDialog();
                if (res == System.Windows.Forms.DialogResult.OK)
                {
                    string filename = ofd.FileName;
                    // The path is quoted so names with spaces reach Notepad as one argument.
                    System.Diagnostics.Process.Start("Notepad.exe ", "\"" + filename + "\"");
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// Sends each line of the file, blank lines included, echoing it first and pausing 50 ms
        /// between lines.
        /// </summary>
        void macroRunHandler(string filename)
        {
            do
            {
                try
                {
                    using (StreamReader sr = new StreamReader(filename))
                    {
                        string cmd;
                        // repeatMacro is read only after a full pass, so clearing Repeat lets the
                        // current pass finish.
                        while ((cmd = sr.ReadLine()) != null)
                        {
                            SetText(cmd);
                            COMMS.Comms.tx(cmd);
                            Thread.Sleep(50);
                        }
                        sr.Close();
                    }
                }
                // The abort that ends this background thread when the program exits is not an
                // error to show.
                catch (Exception x) when (!(x is ThreadAbortException))
                {
                    MessageBox.Show(x.Message);
                }
            } while (repeatMacro);
        }

        void startMacro()
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Macro Files (.txt)|*.txt|All Files (*.*)|*.*";
                dialog.FilterIndex = 1;
                dialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                DialogResult result = dialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // The script runs on its own thread so the UI stays responsive during the
                    // delays. Output still goes through SetText. As a background thread it ends
                    // with the program, even in repeat mode.
                    Thread macroRun = new Thread(() => macroRunHandler(dialog.FileName ));
                    macroRun.IsBackground = true;
                    macroRun.Start ();
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }            
        }

        private void mnuMacroRun_Click(object sender, EventArgs e)
        {
            // Clears the shared flag, so this run goes once and any repeating run already going
            // stops after its current pass.
            repeatToolStripMenuItem.Checked = false;
            repeatMacro = false;
            startMacro();
        }

        private void repeatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checking Repeat starts a new looping run; unchecking stops every looping run after
            // its pass.
            if (repeatToolStripMenuItem.Checked == false)
            {
                repeatToolStripMenuItem.Checked = true;
                repeatMacro = true;
                startMacro();
            }
            else
            {
                repeatToolStripMenuItem.Checked = false;
                repeatMacro = false;
            }
        }
        /// <summary>
        /// Applies the font to the list and to each button now in the panel.
        /// </summary>
        private void setFont(Font font)
        {
            this.lb.Font = font;
            for (int i = this.flowLayoutPanel1.Controls.Count - 1; i >= 0; i--)
            {
                Control btn2 = this.flowLayoutPanel1.Controls[i];
                btn2.Font = font;
            }
        }

        private void lb_MouseDown(object sender, MouseEventArgs e)
        {
            /* change font */
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The chosen font is kept for the next start by Form1_FormClosing.
                var fd = new FontDialog();
                DialogResult result = fd.ShowDialog();

                if (result == DialogResult.OK)
                {
                    setFont(fd.Font);
                }
            }

        }

        private void lb_DoubleClick(object sender, EventArgs e)
        {
            // Any selected line is sent again, received text and help lines included, after being
            // echoed to the list.
            ListBox lb = (ListBox)sender;
            SetText(lb.GetItemText(lb.SelectedItem));
            COMMS.Comms.tx(lb.GetItemText(lb.SelectedItem));
            txtUserCommand.Focus();
        }
    }
}
