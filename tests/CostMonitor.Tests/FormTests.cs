/*
 * Opens the CostMonitor window, drives its controls as a user would, and checks labels, buttons,
 * the progress bar and the grid against status rows seeded by SQL. Controls are found by name.
 * Protected event methods that cannot be triggered from outside are called through reflection.
 * Each test opens its own window in a using block, so the window is disposed at the end.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace JalroTec.Tests
{
    /// <summary>
    /// The window as a user meets it, on the display that the test run provides.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Searches child controls at every depth by name; [0] throws when no control has that
        /// name, and the cast throws on a wrong type.
        /// </summary>
        static T Get<T>(Form _Form, string _Name) where T : Control
        {
            return (T)_Form.Controls.Find(_Name, true)[0];
        }

        static void Raise(Control _Ctl, string _Method, EventArgs _Args)
        {
            // Calls a protected instance method such as OnMouseDoubleClick, which raises the event
            // as real input would.
            _Ctl.GetType().GetMethod(_Method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_Ctl, new object[] { _Args });
        }

        static CostMonitor Open()
        {
            CostMonitor Form = new CostMonitor();
            // Turned off before Show so that messages during loading are logged and do not block
            // on a box; DoEvents lets the load run before controls are read.
            C_Main.IsShowMsg = false;
            Form.Show();
            Application.DoEvents();
            return Form;
        }

        [Fact]
        public void Load_FillsLists_StatusShowsPausedBranch_PickedRowShowsStartAndStaysThroughReload()
        {
            TestDb.Reset();
            // Branch 1 is costing and paused at row 101 of 250; branch 2 has never costed.
            TestDb.ObjC.PgScript(@"INSERT INTO costing.stk_coststatus(branchid,iscosting,ispaused,startrow,maxrow,costupdatedon) VALUES(1,TRUE,TRUE,101,250,now()),(2,FALSE,FALSE,0,0,now());");
            using (CostMonitor Form = Open())
            {
                // These are the defaults right after loading, before any status is read.
                Assert.Equal("Weighted Average", Get<ComboBox>(Form, "comboBox_CostType").Text);
                Assert.Equal("All Categories", Get<ComboBox>(Form, "comboBox_category").Text);
                Assert.Equal("300", Get<ComboBox>(Form, "comboBox_Sec").SelectedItem);
                Assert.False(Get<Button>(Form, "button_Start").Enabled);
                Assert.False(Get<Button>(Form, "button_Stop").Enabled);

                // Loading the status shows the first row, branch 1.
                Get<Button>(Form, "button_Status").PerformClick();
                Assert.Equal("Main Branch", Get<Label>(Form, "label_Branch").Text);
                Assert.Equal("Paused", Get<Label>(Form, "label_IsRunning").Text);
                Assert.Equal("101/250", Get<Label>(Form, "label_Records").Text);
                // 101 of 250 is 40.4 percent, shown as 40.
                Assert.Equal(40, Get<ProgressBar>(Form, "progressBar_Cost").Value);
                // A paused branch offers only Resume and Stop.
                Assert.True(Get<Button>(Form, "button_Resume").Enabled);
                Assert.True(Get<Button>(Form, "button_Stop").Enabled);
                Assert.False(Get<Button>(Form, "button_Start").Enabled);
                Assert.False(Get<Button>(Form, "button_Pause").Enabled);

                DataGridView Grid = Get<DataGridView>(Form, "dataGridView_status");
                Assert.Equal(2, Grid.Rows.Count);
                // A double click's first click makes the row current; Mono raises no row header click.
                Grid.CurrentCell = Grid.Rows[1].Cells[0];
                // The double click picks branch 2, which is not costing, so only Start is enabled.
                Raise(Grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.Equal("Second Branch", Get<Label>(Form, "label_Branch").Text);
                Assert.True(Get<Button>(Form, "button_Start").Enabled);
                Assert.False(Get<Button>(Form, "button_Resume").Enabled);
                Assert.False(Get<Button>(Form, "button_Stop").Enabled);
                Assert.False(Get<Button>(Form, "button_Pause").Enabled);
                // Reloading keeps the picked branch and does not go back to the first row.
                Get<Button>(Form, "button_Status").PerformClick();
                Assert.Equal("Second Branch", Get<Label>(Form, "label_Branch").Text);
            }
        }

        [Fact]
        public void NoBranchRows_ShowLoggedInBranchWithStart()
        {
            TestDb.Reset();
            // With every branch inactive, the form falls back to the logged-in branch and lets it
            // start.
            TestDb.ObjC.PgScript("UPDATE branchmaster SET isactive=FALSE;");
            using (CostMonitor Form = Open())
            {
                Get<Button>(Form, "button_Status").PerformClick();
                Assert.Equal("Current Branch(Loggedin)", Get<Label>(Form, "label_Branch").Text);
                Assert.True(Get<Button>(Form, "button_Start").Enabled);
            }
        }

        [Fact]
        public void AutoRefresh_PollsAtChosenIntervalAndSwitchesOffAtFullBar()
        {
            TestDb.Reset();
            // Branch 1 is at 250 of 250; branch 2's status was updated a day earlier.
            TestDb.ObjC.PgScript("INSERT INTO costing.stk_coststatus(branchid,iscosting,startrow,maxrow,costupdatedon) VALUES(1,FALSE,250,250,now()),(2,FALSE,0,0,now()-interval'1 day');");
            using (CostMonitor Form = Open())
            {
                ComboBox Sec = Get<ComboBox>(Form, "comboBox_Sec");
                Sec.SelectedIndex = 0;
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // handler is called to apply the first interval.
                Raise(Sec, "OnSelectionChangeCommitted", EventArgs.Empty);
                CheckBox Auto = Get<CheckBox>(Form, "checkBox_AutoRefresh");
                Auto.Checked = true;
                // While auto refresh is on, the interval list is locked.
                Assert.False(Sec.Enabled);
                Stopwatch Watch = Stopwatch.StartNew();
                // Pumps window messages so the form's refresh can run on this thread, for at most
                // 5 seconds.
                while (Auto.Checked && Watch.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                }
                // The first poll fills the bar to 100 for the finished branch, and that turns auto
                // refresh off no sooner than 900 ms after it was switched on.
                Assert.False(Auto.Checked);
                Assert.True(Watch.ElapsedMilliseconds >= 900);
                Assert.Equal(100, Get<ProgressBar>(Form, "progressBar_Cost").Value);
                Assert.Equal("Main Branch", Get<Label>(Form, "label_Branch").Text);
                Assert.True(Sec.Enabled);
            }
        }
    }
}
