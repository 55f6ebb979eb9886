/*
 * Shows and edits one monitor's alarm (sensor) settings and mode (ARM) settings for a single room.
 * The constructor finds the room inside a nested building/floor/room list, copies that monitor's
 * two setting lists, creates one presenter for each list, and fills the two grids through
 * DisplaylstAlarmSetting and DisplaylstARMSetting. Edits in the sensor grid lock or unlock the
 * Delay cell and rename three mode-grid column headers, and an edit in either grid marks the form
 * as modified. OK reads every grid row back into new models, passes each one to its presenter and
 * stores the lists back into the shared structure. Cancel asks for confirmation only when
 * something has changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Model;
using System.Drawing;
using System.Drawing.Printing;
using PCtool.Present;

namespace PCtool.View
{
    /// <summary>
    /// Form Sensor setting.
    /// </summary>
    public partial class DetailSensorSettingControlForm : Form
    {
        /// <summary>
        /// Adds one extended-style bit to the parameters the base form would create its window
        /// with. The base value is read first and only ORed, so the styles the base class sets are
        /// kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #region Member variables

        /// <summary>
        /// Shared settings tree indexed as [building - 1][floor][room]. Each entry holds a
        /// per-monitor list whose alarm and ARM lists this form reads and, on OK, replaces.
        /// </summary>
        private List<List<List<DetailDeviceSettingModel>>> _lstDetailDeviceSettingModel;
        /// <summary>
        /// One-based building number, as received. One is subtracted at every index into the tree
        /// rather than once here.
        /// </summary>
        private int _intBuilding;
        private string _strBuildingName;
        /// <summary>
        /// Zero-based floor index, converted from the one-based floor number in the constructor.
        /// </summary>
        private int _intFloor;
        /// <summary>
        /// Room key that is matched against the tree. With several buildings it has the form
        /// "building*room", and otherwise it is just the room name.
        /// </summary>
        private string _strRoom;
        /// <summary>
        /// Index of the matched room on the floor. If no name matches, it keeps the int default of
        /// zero, so the first room is used.
        /// </summary>
        private int _intRoom;
        /// <summary>
        /// Monitor index, used as given with no one-based adjustment.
        /// </summary>
        private int _intMonitor;
        private AlarmDataPresent _preAlarmDataPresent;
        private ARMDataPresent _preARMDataPresent;
        /// <summary>
        /// Set by any cell change in either grid. Cancel uses it to decide whether to confirm, and
        /// OK uses it to decide whether to save at all.
        /// </summary>
        private bool _booStateModify;
        /// <summary>
        /// New list filled from the monitor's alarm list and handed to the alarm presenter. On OK
        /// this same list object is stored back into the tree.
        /// </summary>
        private List<AlarmSettingModel> lstAlarmSettingModel;
        private List<ARMSettingModel> lstARMSettingModel;

        #endregion //END: Member variables

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DetailSensorSettingControlForm"/> class.
        /// </summary>
        public DetailSensorSettingControlForm(
            int intBuilding, string strBuildingName, int intFloor, string strRoomName, 
            int intMonitor, List<List<List<DetailDeviceSettingModel>>> lstDetailDeviceSettingModel)
        {
            // Must run first, because every statement below touches the grids and the group box
            // that it creates. It also wires the CellValueChanged handlers before the grids are
            // filled.
            InitializeComponent();

            // Get data
            _lstDetailDeviceSettingModel = lstDetailDeviceSettingModel;
            // Building
            _intBuilding = intBuilding;
            // Only the title uses the name directly. The room key passed in already carries the
            // building part when one is needed.
            _strBuildingName = strBuildingName;
            // Floor
            _intFloor = intFloor - ConstCommon.ONE;
            // Room
            _strRoom = strRoomName;
            // Monitor
            _intMonitor = intMonitor;

            // Display group title.
            if (_lstDetailDeviceSettingModel.Count == ConstCommon.ONE)
            {
                // A one-entry outer list means a single building, so the title leaves out the
                // building name. For example, floor 2 and room "101" give "Building - Floor 2 Room
                // 101".
                grbBuildingName.Text = "Building - Floor " + intFloor + " Room " + strRoomName;
            }
            else
            {
                // Built from the one-based floor argument, not the adjusted field, so the user
                // sees the same floor number that was passed in.
                grbBuildingName.Text = strBuildingName + " - Floor " + intFloor + " - Room " + strRoomName;
            }

            // The key is built the same way as the incoming room string. With several buildings,
            // building "A" and room "101" give "A*101". The first match wins.
            string strRoomTemp;
            // Find index of room.
            for (int i = ConstCommon.ZERO;
                i < _lstDetailDeviceSettingModel[_intBuilding - ConstCommon.ONE][_intFloor].Count;
                i++)
            {
                // Uses the same building-count test as the title, so the key format always matches
                // how the caller formed the room string.
                if (_lstDetailDeviceSettingModel.Count == ConstCommon.ONE)
                {
                    strRoomTemp
                        = _lstDetailDeviceSettingModel[_intBuilding - ConstCommon.ONE][_intFloor][i].StrRoomName;
                }
                else
                {
                    strRoomTemp
                        = _lstDetailDeviceSettingModel[_intBuilding - ConstCommon.ONE][_intFloor][i].StrBuildingName
                          + "*"
                          + _lstDetailDeviceSettingModel[_intBuilding - ConstCommon.ONE][_intFloor][i].StrRoomName;
                }

                if (_strRoom == strRoomTemp)
                {
                    _intRoom = i;
                    break;
                }
            }

            // Both lists are filled element by element from the monitor's lists. The presenters
            // receive these lists, not the tree's own list objects.
            lstAlarmSettingModel = new List<AlarmSettingModel>();
            lstARMSettingModel = new List<ARMSettingModel>();
            // Get dataAlarm.
            for (int i = ConstCommon.ZERO;
                i <
                _lstDetailDeviceSettingModel[_intBuilding - ConstCommon.ONE][_intFloor][_intRoom]
                    .ManagementSensorSettingModel[_intMonitor].lstAlarmSettingModel.Count;
                i++)
            {
                lstAlarmSettingModel.Add(
                    _lstDetailDeviceSettingModel[_intBuilding - 1][_intFloor][_intRoom].ManagementSensorSettingModel[
                        _intMonitor].lstAlarmSettingModel[i]);
            }

            // Get dataARM.
            for (int i = ConstCommon.ZERO;
                i <
                _lstDetailDeviceSettingModel[_intBuilding - ConstCommon.ONE][_intFloor][_intRoom]
                    .ManagementSensorSettingModel[_intMonitor].lstARMSettingModel.Count;
                i++)
            {
                lstARMSettingModel.Add(
                    _lstDetailDeviceSettingModel[_intBuilding - 1][_intFloor][_intRoom].ManagementSensorSettingModel[
                        _intMonitor].lstARMSettingModel[i]);
            }

            // Create Instance presenter.
            _preAlarmDataPresent = new AlarmDataPresent(this, lstAlarmSettingModel);
            // Each presenter is given this form and its list. The list objects themselves are
            // written back into the tree on OK.
            _preARMDataPresent = new ARMDataPresent(this, lstARMSettingModel);

            // Add event draw line dgvBuildingData.
            this.dgvBuildingData.CellPainting += CMFunction.dgvBuildingData_CellPainting;
            // Add event draw line dgvARMSetting.
            this.dgvARMSetting.CellPainting += CMFunction.dgvBuildingData_CellPainting;
            // Display dgvBuildingData.
            DisplaylstAlarmSetting();
            // Display dgvARMSetting.
            DisplaylstARMSetting();

            // Auto fill Width last dgv.
            dgvBuildingData.Columns[ConstCommon.FOUR].AutoSizeMode
                =
                DataGridViewAutoSizeColumnMode.Fill;
            // dgvARMSetting.
            dgvARMSetting.Columns[ConstCommon.SIX].AutoSizeMode
                =
                DataGridViewAutoSizeColumnMode.Fill;

            // Check State modidy.
            _booStateModify = false;
            // Add dgvCurrentCell Click.
            dgvBuildingData.CurrentCellDirtyStateChanged += CMFunction.dgvBuildingData_CurrentCellDirtyStateChanged;
        }

        #endregion //END: Constructors

        #region Function to fill data

        /// <summary>
        /// Displays the lst alarm setting.
        /// </summary>
        public void DisplaylstAlarmSetting()
        {
            // Remove dgvBuildingData.
            dgvBuildingData.Rows.Clear();

            // Add Items combobox colType.
            DataGridViewComboBoxColumn col1 = (DataGridViewComboBoxColumn)dgvBuildingData.Columns[ConstCommon.ONE];
            // An empty first entry lets a row have no sensor type. The OK handler stores that as
            // an empty string.
            col1.Items.Add(string.Empty);
            col1.Items.Add("Gas Sensor");
            col1.Items.Add("IR");
            col1.Items.Add("Sensor");
            col1.Items.Add("Door Sensor");
            col1.Items.Add("Stolen Alarm");
            col1.Items.Add("Perimeter");
            col1.Items.Add("Water Leak");

            // Add Items combobox Alarm timing.
            DataGridViewComboBoxColumn col3 = (DataGridViewComboBoxColumn)dgvBuildingData.Columns[ConstCommon.THREE];
            // "Delay Alarm" is the only timing that keeps the Delay cell editable. The constructor
            // display and the cell-change handler both compare against this exact text.
            col3.Items.Add("No-Delay Alarm");
            col3.Items.Add("Delay Alarm");
            col3.Items.Add("Off(Once)");
            col3.Items.Add("Off");

            // Add Items combobox Delay.
            DataGridViewComboBoxColumn col4 = (DataGridViewComboBoxColumn)dgvBuildingData.Columns[ConstCommon.FOUR];
            // Delay choices come from a shared helper. The fixed "0s/0s" value is added or removed
            // per cell further down, depending on the timing.
            col4.Items.AddRange(CMFunction.CreateAlarmSettingDelayOptions().ToArray());

            // Display data to dgvBuildingData.
            AlarmSettingModel alarmData;
            // One grid row is added per alarm setting, in list order. So the row index equals the
            // list index, and the index checks below (3 to 5) rely on that.
            for (int i = ConstCommon.ZERO;
                i <
                _lstDetailDeviceSettingModel[_intBuilding - ConstCommon.ONE][_intFloor][_intRoom]
                    .ManagementSensorSettingModel[_intMonitor].lstAlarmSettingModel.Count;
                i++)
            {
                alarmData =
                    _lstDetailDeviceSettingModel[_intBuilding - ConstCommon.ONE][_intFloor][_intRoom]
                        .ManagementSensorSettingModel[_intMonitor].lstAlarmSettingModel[i];

                // Values go into the columns in designer order: alarm number, sensor type, NO/NC,
                // alarm timing, delay.
                dgvBuildingData.Rows.Add(alarmData.IntAlarmNum, alarmData.StrTypeSensor,
                    alarmData.StrType, alarmData.StrAlarmTiming, alarmData.StrDelay);

                // Custom dgvBuildingData in Alarm 3 -> Alarm 6.
                if (i > 2 && i < 6)
                {
                    // Set color.
                    dgvBuildingData.Rows[i].Cells[ConstCommon.ONE].Style.BackColor = CMConstant.GREEN_EDIT_COLOR;

                    // For rows that are not set to "Delay Alarm", the delay is forced to "0s/0s"
                    // and locked. For example, a row with timing "Off" shows a white, read-only
                    // "0s/0s".
                    if (dgvBuildingData.Rows[i].Cells[ConstCommon.THREE].Value.ToString() != "Delay Alarm")
                    {
                        // Set value Delay.
                        dgvBuildingData.Rows[i].Cells[ConstCommon.FOUR].Value = "0s/0s";
                        // Lock Delay.
                        dgvBuildingData.Rows[i].Cells[ConstCommon.FOUR].ReadOnly = true;
                        // Set White Delay column.
                        dgvBuildingData.Rows[i].Cells[ConstCommon.FOUR].Style.BackColor = Color.White;
                    }
                    else
                    {
                        // Unlock Delay.
                        dgvBuildingData.Rows[i].Cells[ConstCommon.FOUR].ReadOnly = false;
                        // Set Data Delay column.
                        dgvBuildingData.Rows[i].Cells[ConstCommon.FOUR].Style.BackColor = CMConstant.GREEN_EDIT_COLOR;

                        // This takes the combo cell of this row's Delay column, so removing an
                        // item affects only what this cell offers.
                        var cbc = (DataGridViewComboBoxCell) dgvBuildingData.Rows[i].Cells[ConstCommon.FOUR];

                        // On rows set to "Delay Alarm", "0s/0s" is taken out of the choices. The
                        // change handler adds it back if the timing later leaves "Delay Alarm".
                        if (cbc.Items.IndexOf("0s/0s") != ConstCommon.MINUS_ONE)
                        {
                            cbc.Items.Remove("0s/0s");
                        }
                    }
                }
                else
                {
                    // Replace cbbType with a textbox cell.
                    CMFunction.ReplaceCell(dgvBuildingData, ConstCommon.ONE, i, new DataGridViewTextBoxCell());
                    // Lock Textbox Type.
                    dgvBuildingData.Rows[i].Cells[ConstCommon.ONE].ReadOnly = true;
                    // Lock combobox AlarmTiming.
                    dgvBuildingData.Rows[i].Cells[ConstCommon.THREE].ReadOnly = true;
                    // Lock combobox Delay.
                    dgvBuildingData.Rows[i].Cells[ConstCommon.FOUR].ReadOnly = true;
                }

                // Display Type.
                dgvBuildingData.Rows[i].Cells[ConstCommon.ONE].Value = alarmData.StrTypeSensor;

                // dgvARMSetting;
                if (i == ConstCommon.THREE)
                {
                    // Rows 3, 4 and 5 name the last three mode-grid columns (4, 5, 6). An empty
                    // type keeps the header set in the designer.
                    if (alarmData.StrTypeSensor != string.Empty)
                    {
                        dgvARMSetting.Columns[ConstCommon.FOUR].HeaderText = alarmData.StrTypeSensor;
                    }
                }

                if (i == ConstCommon.FOUR)
                {
                    if (alarmData.StrTypeSensor != string.Empty)
                    {
                        dgvARMSetting.Columns[ConstCommon.FIVE].HeaderText = alarmData.StrTypeSensor;
                    }
                }

                if (i == ConstCommon.FIVE)
                {
                    if (alarmData.StrTypeSensor != string.Empty)
                    {
                        dgvARMSetting.Columns[ConstCommon.SIX].HeaderText = alarmData.StrTypeSensor;
                    }
                }
            }
        }

        /// <summary>
        /// Displays the lst ARM setting.
        /// </summary>
        public void DisplaylstARMSetting()
        {
            // The rows are cleared first, but the ON/OFF items below are appended each time this
            // method runs.
            dgvARMSetting.Rows.Clear();

            // Add Items combobox Adjust.
            DataGridViewComboBoxColumn comboboxColumn;
            // Starts at column 1 because column 0 is the read-only text "Mode" column. The cast
            // returns null for any column that is not a combo box, and such columns are skipped.
            for (int i = ConstCommon.ONE; i < dgvARMSetting.Columns.Count; i++)
            {
                comboboxColumn = dgvARMSetting.Columns[i] as DataGridViewComboBoxColumn;
                if (comboboxColumn != null)
                {
                    comboboxColumn.Items.Add("ON");
                    comboboxColumn.Items.Add("OFF");
                }
            }

            for (int i = ConstCommon.ZERO;
                i <
                _lstDetailDeviceSettingModel[_intBuilding - ConstCommon.ONE][_intFloor][_intRoom]
                    .ManagementSensorSettingModel[_intMonitor].lstARMSettingModel.Count;
                i++)
            {
                // Each ARM model becomes one row, with its seven string fields in column order
                // from Mode to Alarm6.
                ARMSettingModel data =
                    _lstDetailDeviceSettingModel[_intBuilding - ConstCommon.ONE][_intFloor][_intRoom]
                        .ManagementSensorSettingModel[_intMonitor].lstARMSettingModel[i];

                dgvARMSetting.Rows.Add(data.StrARM, data.StrUrgency, data.StrEmergency,
                    data.StrDoorBell, data.StrAlarm4, data.StrAlarm5, data.StrAlarm6);
            }
        }

        #endregion //END: Function to fill data

        #region Override event for dgv

        /// <summary>
        /// Handles the CellValueChanged event of the dgvBuildingData control.
        /// </summary>
        private void dgvBuildingData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Runs for every value change, including values set in code by the display methods and
            // by this handler itself.
            DataGridView dgv;
            int iRowIndex;
            int iColIndex;

            dgv = sender as DataGridView;
            iRowIndex = e.RowIndex;
            // The flag is set before the null check, so even an ignored event counts as a
            // modification.
            _booStateModify = true;
            if (dgv == null)
            {
                return;
            }

            iColIndex = e.ColumnIndex;

            // Custom dgvBuildingData in Alarm 3 -> Alarm 6.
            if (iRowIndex > 2 && iRowIndex < 6 && iColIndex == 3)
            {
                // This is the Delay combo cell in the same row, one column to the right of Alarm
                // Timing.
                var cbc = (DataGridViewComboBoxCell) dgv.Rows[iRowIndex].Cells[iColIndex + ConstCommon.ONE];

                // Check Change value AlarmTiming.
                if (dgv.Rows[iRowIndex].Cells[iColIndex].Value.ToString() != "Delay Alarm")
                {
                    // "0s/0s" is added back before it is assigned, so the value the cell shows is
                    // one of its own choices.
                    if (cbc.Items.IndexOf("0s/0s") == ConstCommon.MINUS_ONE)
                    {
                        // add "0s/0s" to combobox delay.
                        cbc.Items.Add("0s/0s");
                    }

                    // Set value Delay.
                    dgv.Rows[iRowIndex].Cells[ConstCommon.FOUR].Value = "0s/0s";
                    // Lock Delay.
                    dgv.Rows[iRowIndex].Cells[ConstCommon.FOUR].ReadOnly = true;
                    // Set White Delay column.
                    dgv.Rows[iRowIndex].Cells[ConstCommon.FOUR].Style.BackColor = Color.White;
                }
                else
                {
                    // Unlock Delay.
                    dgv.Rows[iRowIndex].Cells[ConstCommon.FOUR].ReadOnly = false;
                    // Set Data Delay column.
                    dgv.Rows[iRowIndex].Cells[ConstCommon.FOUR].Style.BackColor = CMConstant.GREEN_EDIT_COLOR;

                    // When the row switches to "Delay Alarm", the fixed "0s/0s" entry is removed
                    // so it cannot be picked. The first remaining option then becomes the value.
                    if (cbc.Items.IndexOf("0s/0s") != ConstCommon.MINUS_ONE)
                    {
                        cbc.Items.Remove("0s/0s");
                    }

                    // Assigning this raises CellValueChanged again for column 4. That second call
                    // skips this block and only refreshes the header below.
                    cbc.Value = cbc.Items[ConstCommon.ZERO];
                }
            }

            // dgvARMSetting;
            if (iRowIndex > 2 && iRowIndex < 6)
            {
                // A change to any column in rows 3 to 5 refreshes the matching mode-grid header
                // from the row's Type cell. Row 3 maps to column 4, row 4 to column 5, and row 5
                // to column 6.
                if (iRowIndex == 3)
                {
                    // Only a null type restores the default header text. The empty first type
                    // entry is not null, so it gives an empty header.
                    if (dgv.Rows[iRowIndex].Cells[ConstCommon.ONE].Value != null)
                    {
                        dgvARMSetting.Columns[ConstCommon.FOUR].HeaderText =
                            dgv.Rows[iRowIndex].Cells[ConstCommon.ONE].Value.ToString();
                    }
                    else
                    {
                        dgvARMSetting.Columns[ConstCommon.FOUR].HeaderText = "Alarm4";
                            // Text Header Alarm4 sensor.
                    }
                }

                if (iRowIndex == 4)
                {
                    if (dgv.Rows[iRowIndex].Cells[ConstCommon.ONE].Value != null)
                    {
                        dgvARMSetting.Columns[ConstCommon.FIVE].HeaderText =
                            dgv.Rows[iRowIndex].Cells[ConstCommon.ONE].Value.ToString();
                    }
                    else
                    {
                        dgvARMSetting.Columns[ConstCommon.FIVE].HeaderText = "Alarm5";
                            // Text Header Alarm5 sensor.
                    }
                }

                if (iRowIndex == 5)
                {
                    if (dgv.Rows[iRowIndex].Cells[ConstCommon.ONE].Value != null)
                    {
                        dgvARMSetting.Columns[ConstCommon.SIX].HeaderText =
                            dgv.Rows[iRowIndex].Cells[ConstCommon.ONE].Value.ToString();
                    }
                    else
                    {
                        dgvARMSetting.Columns[ConstCommon.SIX].HeaderText = "Alarm6";
                            // Text Header Alarm6 sensor.
                    }
                }
            }

            _booStateModify = true;
        }

        /// <summary>
        /// Handles the CellValueChanged event of the dgvARMSetting control.
        /// </summary>
        private void dgvARMSetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any change in the mode grid counts as a modification. No other cells depend on it.
            _booStateModify = true;
        }

        #endregion //END: Override event for dgv

        #region Button event

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Any exception while reading or saving rows ends here, including a missing cell value
            // or a non-numeric alarm number.
            try
            {
                // Check modify or not.
                if (_booStateModify)
                {
                    // When nothing was modified, the whole read-back is skipped and the form just
                    // closes.
                    AlarmSettingModel model;
                    ARMSettingModel data;
                    List<AlarmSettingModel> lstAlarmRead = new List<AlarmSettingModel>();
                    List<ARMSettingModel> lstARMRead = new List<ARMSettingModel>();

                    string strSensorName;

                    // Get data from dgvBuildingData.
                    for (int i = ConstCommon.ZERO; i < dgvBuildingData.Rows.Count; i++)
                    {
                        // A null type value becomes an empty string. Every other cell value is
                        // converted with ToString directly, so a null there throws and ends in the
                        // catch block.
                        if (dgvBuildingData.Rows[i].Cells[ConstCommon.ONE].Value == null
                            || dgvBuildingData.Rows[i].Cells[ConstCommon.ONE] == null)
                        {
                            strSensorName = string.Empty;
                        }
                        else
                        {
                            strSensorName = dgvBuildingData.Rows[i].Cells[ConstCommon.ONE].Value.ToString();
                        }

                        // int.Parse requires the Alarm No cell to hold a whole number as text.
                        // Otherwise a FormatException goes to the catch block.
                        model = new AlarmSettingModel
                        {
                            // Alarm No
                            IntAlarmNum = int.Parse(dgvBuildingData.Rows[i].Cells[ConstCommon.ZERO].Value.ToString()),

                            // Type Sensor
                            StrTypeSensor = strSensorName,

                            // NO or NC
                            StrType = dgvBuildingData.Rows[i].Cells[ConstCommon.TWO].Value.ToString(),

                            // Alarm Timing
                            StrAlarmTiming = dgvBuildingData.Rows[i].Cells[ConstCommon.THREE].Value.ToString(),

                            // Delay
                            StrDelay = dgvBuildingData.Rows[i].Cells[ConstCommon.FOUR].Value.ToString()
                        };

                        // Rows are collected first and handed to the presenter after all are read.
                        lstAlarmRead.Add(model);
                    }

                    // Get data from dgvARMSetting.
                    for (int i = ConstCommon.ZERO; i < dgvARMSetting.Rows.Count; i++)
                    {
                        // Each mode row is read column by column into a new model. A null value in
                        // any of the seven cells throws.
                        data = new ARMSettingModel
                        {
                            // ARM
                            StrARM = dgvARMSetting.Rows[i].Cells[ConstCommon.ZERO].Value.ToString(),

                            // Urgency
                            StrUrgency = dgvARMSetting.Rows[i].Cells[ConstCommon.ONE].Value.ToString(),

                            // Emergency
                            StrEmergency = dgvARMSetting.Rows[i].Cells[ConstCommon.TWO].Value.ToString(),

                            // Door Bell
                            StrDoorBell = dgvARMSetting.Rows[i].Cells[ConstCommon.THREE].Value.ToString(),

                            // Alarm4
                            StrAlarm4 = dgvARMSetting.Rows[i].Cells[ConstCommon.FOUR].Value.ToString(),

                            // Alarm5
                            StrAlarm5 = dgvARMSetting.Rows[i].Cells[ConstCommon.FIVE].Value.ToString(),

                            // Alarm6
                            StrAlarm6 = dgvARMSetting.Rows[i].Cells[ConstCommon.SIX].Value.ToString(),
                        };

                        lstARMRead.Add(data);
                    }

                    // Each alarm model is passed to the presenter in row order. After each call,
                    // the tree's alarm list for this monitor is set to the list the presenter was
                    // constructed with.
                    foreach (AlarmSettingModel item in lstAlarmRead)
                    {
                        _preAlarmDataPresent.btnOK_Click(item);
                        _lstDetailDeviceSettingModel[_intBuilding - 1][_intFloor][_intRoom]
                            .ManagementSensorSettingModel[_intMonitor].lstAlarmSettingModel = lstAlarmSettingModel;
                    }

                    // The same pattern is used for mode settings: presenter call first, then the
                    // tree's ARM list is pointed at the presenter's list.
                    foreach (ARMSettingModel item in lstARMRead)
                    {
                        _preARMDataPresent.btnOK_Click(item);
                        _lstDetailDeviceSettingModel[_intBuilding - 1][_intFloor][_intRoom]
                            .ManagementSensorSettingModel[_intMonitor].lstARMSettingModel = lstARMSettingModel;
                    }
                }

                // Close is reached only if every row was read without an exception. On any
                // exception the catch below shows the wrong-format message and the form stays
                // open. Rows are handed to the presenters only after all rows were read.
                this.Close();
            }
            catch (Exception)
            {
                // On any failure a data-error message is shown with no extra text, and the form is
                // not closed.
                CMFunction.HandleResult((int)ProcessResult.ERROR_MESSAGE.DataError, string.Empty);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Check modify or not.
            if (_booStateModify)
            {
                // The form closes only when the shared dialog helper returns ONE. Any other result
                // keeps the form open with the edits intact.
                int iStatus = CMFunction.HandleResult(ConstSystemErrorNumber.MSG_1008, string.Empty);
                if (iStatus == ConstCommon.ONE)
                {
                    this.Close();
                }
            }
            else
            {
                // With no modification, Cancel closes without asking.
                this.Close();
            }
        }

        #endregion //END: Button event

        #region Leave dgv

        /// <summary>
        /// Handles the VisibleChanged event of the dgvBuildingData control.
        /// </summary>
        private void dgvBuildingData_VisibleChanged(object sender, EventArgs e)
        {
            // Clears the selection whenever the grid's visibility changes, so no cell shows as
            // highlighted when the form first appears.
            dgvBuildingData.ClearSelection();
        }

        /// <summary>
        /// Handles the VisibleChanged event of the dgvARMSetting control.
        /// </summary>
        private void dgvARMSetting_VisibleChanged(object sender, EventArgs e)
        {
            dgvARMSetting.ClearSelection();
        }

        /// <summary>
        /// Handles the Leave event of the dgvBuildingData control.
        /// </summary>
        private void dgvBuildingData_Leave(object sender, EventArgs e)
        {
            // Leaving a grid clears its selection, so only the grid that has focus shows a
            // highlighted cell.
            dgvBuildingData.ClearSelection();
        }

        /// <summary>
        /// Handles the Leave event of the dgvARMSetting control.
        /// </summary>
        private void dgvARMSetting_Leave(object sender, EventArgs e)
        {
            dgvARMSetting.ClearSelection();
        }

        /// <summary>
        /// Handles the Click event of the dgvARMSetting control.
        /// </summary>
        private void dgvARMSetting_Click(object sender, EventArgs e)
        {
        }

        #endregion //END: Leave dgv
    }
}
