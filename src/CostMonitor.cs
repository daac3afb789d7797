/*
 * Shows per-branch costing progress and starts, resumes, pauses or stops a costing run for the
 * selected branch. Status rows come from ObjM.LoadStatus() into DTSts; CheckStatus reads one row
 * into the labels, progress bar and button states and records that row's branch in SelBranchId,
 * which every action button then uses. Start and Resume run ObjM.LoadData or ObjM.CalculateCost on
 * a background task tied to a new cancellation source. Pause and Stop cancel that source, tell
 * ObjM, then reload the status. While auto refresh is checked, a timer repeats the reload until
 * the bar reaches 100.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using Devart.Data.PostgreSql;

namespace JalroTec
{
    public partial class CostMonitor : Form
    {
        C_Common ObjC;
        /// <summary>
        /// Last status table loaded. CheckStatus reads it by row index, so it must match the grid's
        /// rows.
        /// </summary>
        DataTable DTSts;
        /// <summary>
        /// StartRow and MaxRow hold the progress of the row shown, as rows done out of rows in
        /// total.
        /// </summary>
        int MaxRow = 0;
        int StartRow = 0;
        /// <summary>
        /// Branch that the Start, Resume, Pause and Stop buttons act on. Reset(2) sets it back to
        /// the logged-in branch, and CheckStatus then overwrites it from the row shown.
        /// </summary>
        int SelBranchId = 0;
        C_Main ObjM;

        /// <summary>
        /// A new source is made on each Start or Resume. Pause and Stop cancel whichever source was
        /// made last.
        /// </summary>
        CancellationTokenSource ObjCts;
        CancellationToken ObjTkn;
        public CostMonitor()
        {
            InitializeComponent();
            ObjC = new C_Common();
            ObjM = new C_Main(); ObjM.CheckCompany();
            // A 0–100 range lets CheckStatus write the percentage straight into Value.
            progressBar_Cost.Minimum = 0;
            progressBar_Cost.Maximum = 100;
        }
        private void CostMonitor_Load(object sender, EventArgs e)
        {
            Reset(1);
            // The interval combo is set to index 6 ("300") by Reset(1). Setting it in code does
            // not raise SelectionChangeCommitted, so the interval stays at 20 seconds until the
            // user picks a value.
            timer_Refresh.Interval = 20 * 1000;
            timer_glow.Interval = 200;

            DataView dvCosttype = ObjC.GetDetDV("SELECT settingvalueid AS id,valuename AS name FROM settingvaluemaster WHERE settingid=132 ORDER BY settingvalueid;");
            comboBox_CostType.DataSource = dvCosttype;
            comboBox_CostType.DisplayMember = "name";
            comboBox_CostType.ValueMember = "id";
            // Setting index 0 throws if the query returns no rows, and this handler has no catch.
            comboBox_CostType.SelectedIndex = 0;

            DataView dvcat = ObjC.GetDetDV("SELECT settingvalueid AS id,valuename AS name FROM settingvaluemaster WHERE settingid=133 ORDER BY settingvalueid;");
            comboBox_category.DataSource = dvcat;
            comboBox_category.DisplayMember = "name";
            comboBox_category.ValueMember = "id";
            comboBox_category.SelectedIndex = 0;
            comboBox_Sec.SelectedIndex = 6;
            
        }

        private void button_Status_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset(1) disables all four action buttons first. Only CheckStatus, or the
                // empty-table branch below, turns the right ones back on.
                Reset(1);
                DTSts = new DataTable();
                DTSts = ObjM.LoadStatus();
                dataGridView_status.DataSource = DTSts;
                if (DTSts.Rows.Count == 0)
                {
                    // With no status rows, the logged-in branch is used and only Start is offered.
                    SelBranchId = C_Main.BranchId;
                    label_Branch.Text = "Current Branch(Loggedin)";
                    button_Start.Enabled = true;
                }
                else
                {
                    // The branch already picked stays selected through a reload; the first row is
                    // taken only when that branch is not listed.
                    DataRow[] SelRows = DTSts.Select("branchid=" + SelBranchId);
                    int RowIndex = SelRows.Length > 0 ? DTSts.Rows.IndexOf(SelRows[0]) : 0;
                    dataGridView_status.CurrentCell = dataGridView_status.Rows[RowIndex].Cells[0];
                    CheckStatus(RowIndex);
                }
            }
            catch (Exception ex)
            {
                ObjC.WriteLog(ex, "button_Status_Click()");
            }
        }

        private void button_Start_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabling Start also locks both combos through button_Start_EnabledChanged, so
                // the chosen cost type and category cannot change during the run.
                button_Start.Enabled = false;
                comboBox_Sec.SelectedIndex = 6;
                Application.DoEvents();
                string CostType = comboBox_CostType.SelectedValue.ToString();
                string CateId = comboBox_category.SelectedValue.ToString();
                ObjCts = new CancellationTokenSource();
                ObjTkn = ObjCts.Token;
                // The branch is copied into a local so the task gets the value at click time.
                // Later refreshes can change SelBranchId.
                int BranchId = SelBranchId;
                Task.Factory.StartNew(() => ObjM.LoadData(BranchId, CostType,CateId, checkBox_IsAlter.Checked,ref ObjTkn), ObjTkn);
                Application.DoEvents();
                // Checking this box raises its CheckedChanged handler, which starts both timers
                // and shows the loading image.
                checkBox_AutoRefresh.Checked = true;
            }
            catch (Exception ex)
            {
                ObjC.WriteLog(ex, "");
            }
        }

        private void button_Resume_Click(object sender, EventArgs e)
        {
            try
            {
                checkBox_AutoRefresh.Checked = true;
                Application.DoEvents();
                button_Resume.Enabled = false;
                // Resume passes only the cost type, not the category.
                string CostType = comboBox_CostType.SelectedValue.ToString();
                ObjCts = new CancellationTokenSource();
                CancellationToken ObjTkn = ObjCts.Token;
                int BranchId = SelBranchId;
                Task.Factory.StartNew(() => ObjM.CalculateCost(BranchId, CostType, checkBox_IsAlter.Checked,ref ObjTkn), ObjTkn);
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                ObjC.WriteLog(ex, "");
            }
        }

        private void button_Stop_Click(object sender, EventArgs e)
        {
            try
            {
                // If Start or Resume has not run, ObjCts is null and the resulting exception is
                // discarded here, so StopReset still runs.
                try
                {
                    ObjCts.Cancel();
                }
                catch (Exception)
                {
                }
                ObjM.StopReset(SelBranchId);
                // Reloading the status rebuilds the button states from the server's view of the
                // branch.
                button_Status_Click(sender, e);
            }
            catch (Exception ex)
            {
                ObjC.WriteLog(ex, "");
            }
        }

        private void CheckStatus(int RowIndex)
        {
            try
            {
                // Clears the labels and combos first, so a row index out of range leaves the form
                // in its reset state.
                Reset(2);
                if (RowIndex > -1 && DTSts.Rows.Count > 0)
                {
                    label_Branch.Text = DTSts.Rows[RowIndex]["branchname"].ToString();
                    SelBranchId = Convert.ToInt32(DTSts.Rows[RowIndex]["branchid"]);
                    label_UpdatedBy.Text = DTSts.Rows[RowIndex]["costupdatedby"].ToString();
                    label_UpdatedOn.Text = DTSts.Rows[RowIndex]["costupdatedon"].ToString();
                    label_DocDate.Text = DTSts.Rows[RowIndex]["lastdocdate"].ToString();
                    // Selecting by value restores the cost type and category stored for the
                    // branch's run.
                    comboBox_CostType.SelectedValue = DTSts.Rows[RowIndex]["costtype"].ToString();
                    comboBox_category.SelectedValue = DTSts.Rows[RowIndex]["itemcat"].ToString();
                    StartRow = Convert.ToInt32(DTSts.Rows[RowIndex]["startrow"]);
                    MaxRow = Convert.ToInt32(DTSts.Rows[RowIndex]["Maxrow"]);
                    // When MaxRow is 0 the labels stay "-", and the bar keeps whatever value it
                    // had before.
                    if (MaxRow > 0)
                    {
                        label_Records.Text = StartRow + "/" + MaxRow;
                        // The label keeps fractions but the bar truncates them. For example,
                        // 333/1000 shows "33.3 %" while the bar is set to 33.
                        label_Per.Text = ((StartRow * 100.0) / MaxRow) + " %";
                        progressBar_Cost.Value = (StartRow * 100) / MaxRow;
                    }
                    // iscosting and isrunning select one of three button sets: running (Pause and
                    // Stop), paused (Resume and Stop) or idle (Start only).
                    if (Convert.ToBoolean(DTSts.Rows[RowIndex]["iscosting"]))
                    {
                        button_Start.Enabled = false;
                        if (Convert.ToBoolean(DTSts.Rows[RowIndex]["isrunning"]))
                        {
                            label_IsRunning.Text = "Running";
                            button_Resume.Enabled = false;
                            button_Stop.Enabled = true;
                            button_Pause.Enabled = true;
                        }
                        else
                        {
                            label_IsRunning.Text = "Paused";
                            button_Resume.Enabled = true;
                            button_Stop.Enabled = true;
                            button_Pause.Enabled = false;
                        }
                    }
                    else
                    {
                        button_Start.Enabled = true;
                        button_Resume.Enabled = false;
                        button_Stop.Enabled = false;
                        button_Pause.Enabled = false;
                        label_IsRunning.Text = "-";
                    }
                }
            }
            catch (Exception ex)
            {
                ObjC.WriteLog(ex, "");
            }
        }

        private void dataGridView_status_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The grid's current row index is used directly as the DTSts row index. An empty
                // grid makes CurrentRow null, and the exception is logged.
                CheckStatus(dataGridView_status.CurrentRow.Index);
            }
            catch (Exception ex)
            {
                ObjC.WriteLog(ex, "");
            }
        }

        private void button_Pause_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled at once so a second click cannot pause again before the reload.
                button_Pause.Enabled = false;
                try
                {
                    ObjCts.Cancel();
                }
                catch (Exception)
                {
                }
                ObjM.Pause(SelBranchId);
                // Unchecking stops the refresh timers before the status reload that follows.
                checkBox_AutoRefresh.Checked = false;
                button_Status_Click(sender, e);
                
            }
            catch (Exception ex)
            {
                ObjC.WriteLog(ex, "");
                // Unlike the other handlers, this one rethrows after logging.
                throw ex;
            }
        }

        private void Reset(int _Type)
        {
            // Type 1 resets the action buttons and the interval combo. Type 2 resets the branch
            // details shown.
            if (_Type == 1)
            {
                button_Pause.Enabled = false;
                button_Resume.Enabled = false;
                button_Start.Enabled = false;
                button_Stop.Enabled = false;
                comboBox_Sec.SelectedIndex = 6;
            }
            else if(_Type == 2)
            {
                SelBranchId = C_Main.BranchId;
                label_Branch.Text = "Current Branch(Loggedin)";
                // label_IsRunning is written twice, so it ends as "-".
                label_IsRunning.Text = "No";
                label_Per.Text = "-";
                label_Records.Text = "-";
                label_IsRunning.Text = "-";
                comboBox_category.SelectedIndex = 0;
                comboBox_CostType.SelectedIndex = 0;
            }
        }
        private void timer_Refresh_Tick(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                button_Status_Click(sender, e);
                Application.DoEvents();
                // Value reaches Maximum when StartRow equals MaxRow. For example, 1000/1000 gives
                // 100, which ends auto refresh.
                if (progressBar_Cost.Maximum == progressBar_Cost.Value) 
                {
                    checkBox_AutoRefresh.Checked = false;
                }               
            }
            catch (Exception ex)
            {
                ObjC.WriteLog(ex, "");
            }
        }

        private void checkBox_AutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_AutoRefresh.Checked)
            {
                timer_Refresh.Start();
                timer_glow.Start();
                // The interval combo can be changed only while auto refresh is off.
                comboBox_Sec.Enabled = false;
                PictureBox_Load.Visible = true;
            }
            else
            {
                timer_Refresh.Stop();
                timer_glow.Stop();
                comboBox_Sec.Enabled = true;
                PictureBox_Load.Visible = false;
            }
        }

        private void timer_glow_Tick(object sender, EventArgs e)
        {
            try
            {
                // The color toggles on each 200 ms tick. The designer starts the bar in the
                // Control color, so the first tick sets Green.
                if (progressBar_Cost.ForeColor == System.Drawing.Color.Green)
                {
                    progressBar_Cost.ForeColor = System.Drawing.Color.YellowGreen;
                }
                else
                {
                    progressBar_Cost.ForeColor = System.Drawing.Color.Green;
                }
            }
            catch (Exception)
            {
            }
        }

        private void button_Start_EnabledChanged(object sender, EventArgs e)
        {
            // The cost type and category can be edited only while a new run can be started.
            comboBox_CostType.Enabled = button_Start.Enabled;
            comboBox_category.Enabled = button_Start.Enabled;
        }

        private void comboBox_Sec_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // The chosen item is a number of seconds. For example, "60" gives an interval of
                // 60000 ms.
                timer_Refresh.Interval = Convert.ToInt32(comboBox_Sec.SelectedItem) * 1000;
            }
            catch (Exception)
            {
            }
            
        }

        private void comboBox_Sec_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView_status_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Double-clicking anywhere in the grid selects the branch in the same way a
                // row-header click does.
                CheckStatus(dataGridView_status.CurrentRow.Index);
            }
            catch (Exception ex)
            {
                ObjC.WriteLog(ex, "");
            }
        }



    }
}
