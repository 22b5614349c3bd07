/*
 * Edits one Windows Task Scheduler task through a dialog. TaskToForm opens or creates the task by
 * name, lists its triggers and loads the first trigger and the saved command-line parameters into
 * the controls. After that, each change to a schedule control is written straight back into the
 * selected trigger through SetFromFormToTrigger. The task, its trigger list and the current
 * trigger live in static fields, so every instance of the form shares them until Set or Cancel
 * clears them. CheckInput validates the folders and rebuilds the task's parameter string, which
 * AnalyzeParameters reads back on the next open; Set and Apply save the task, and Execute hands
 * the same settings to FATaskCon.GetFiles and runs it at once.
 */
using System;
using System.Windows.Forms;
using System.IO;
using TaskScheduler;
using FATaskCon.Extensions;

namespace FATask
{
    public partial class FormSet : System.Windows.Forms.Form
    {
        /// <summary>
        /// Schedule kind, as SetFromTriggerToForm assigns it: 0 run once, 1 daily, 2 weekly, 3
        /// monthly on a day number, 4 monthly on a week and weekday. TaskToForm and
        /// SetFromTriggerToForm both switch on it to choose the visible group box and the
        /// comboBoxMethod index, and kinds 3 and 4 both map to method index 3.
        /// </summary>
        private int _Unit = 0;
        private string _TaskName = "";
        /// <summary>
        /// Months chosen in FormMonths. Zero means no month was chosen, and SetFromFormToTrigger
        /// then builds the monthly triggers with the overloads that take no months argument; any
        /// other value is passed on to the trigger unchanged.
        /// </summary>
        private TaskScheduler.MonthsOfTheYear _MOY = 0;
        /// <summary>
        /// CheckInputDir and CheckInputDir2 reject any folder text that contains one of the
        /// characters Path.GetInvalidPathChars reports.
        /// </summary>
        private char[] invalidFolderNameChars = System.IO.Path.GetInvalidPathChars();
        private char[] invalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();

        /// <summary>
        /// Action read from the saved /Method parameter: 0 output only, 1 move, 2 delete, matching
        /// the three radio buttons. AnalyzeParameters treats any other number like 0.
        /// </summary>
        private int _Method = 0;
        /// <summary>
        /// These hold the last values parsed from /TextOut and /HTMLOut and are copied into
        /// checkBoxText and checkBoxHTML. CheckInput writes its parameters from the check boxes,
        /// not from these fields.
        /// </summary>
        private bool TextOut = false;
        private bool HTMLOut = false;

        /// <summary>
        /// Absolute filter dates parsed from /CRDate, /LWDate and /LADate. DateTime.MaxValue stands
        /// for no date: AnalyzeParameters skips a parsed MaxValue and leaves that filter as it was.
        /// </summary>
        private DateTime CRDate = DateTime.MaxValue;
        private DateTime LWDate = DateTime.MaxValue;
        private DateTime LADate = DateTime.MaxValue;
        /// <summary>
        /// Relative filter choices parsed from /CRDate2, /LWDate2 and /LADate2, as indexes 0 to 5
        /// into the one-week to five-year lists. -1 means no choice; AnalyzeParameters then clears
        /// the relative radio button and the list selection.
        /// </summary>
        private int CRDate2 = -1;
        private int LWDate2 = -1;
        private int LADate2 = -1;

        private bool Index = false;    //出力ファイルのインデックス作成
        private bool Quota = false;    //Quotaファイルの作成

        public int Method
        {
            get { return _Method; }
            set { _Method = value; }
        }

        private string _TargetDir = "";
        /// <summary>
        /// Stores a folder path with one double quote stripped from each end if present, so a
        /// quoted value read back from /TargetDir:"..." becomes a plain path: "D:\in" with its
        /// quotes is stored as D:\in. An empty string is stored as empty without being inspected.
        /// </summary>
        public string TargetDir
        {
            get { return _TargetDir; }
            set
            {
                if (value != "")
                {
                    if (value.Substring(0, 1) == "\"")
                    {
                        value = value.Substring(1);
                    }
                    if (value.Substring(value.Length - 1, 1) == "\"")
                    {
                        value = value.Substring(0, value.Length - 1);
                    }
                    _TargetDir = value;
                }
                else
                {
                    _TargetDir = "";
                }
            }
        }

        private string _OutputDir = "";
        /// <summary>
        /// Same quote stripping as TargetDir, used for the output folder read from /OutputDir or
        /// stored by CheckInputDir and the browse button.
        /// </summary>
        public string OutputDir
        {
            get { return _OutputDir; }
            set
            {
                if (value != "")
                {
                    if (value.Substring(0, 1) == "\"")
                    {
                        value = value.Substring(1);
                    }
                    if (value.Substring(value.Length - 1, 1) == "\"")
                    {
                        value = value.Substring(0, value.Length - 1);
                    }
                    _OutputDir = value;
                }
                else
                {
                    _OutputDir = "";
                }
            }
        }

        private string _MoveDir = "";
        /// <summary>
        /// Same quote stripping again, for the move-to folder. AnalyzeParameters fills it only when
        /// the move action is selected, and CheckInputDir2 fills it only when the move action is
        /// selected.
        /// </summary>
        public string MoveDir
        {
            get { return _MoveDir; }
            set
            {
                if (value != "")
                {
                    if (value.Substring(0, 1) == "\"")
                    {
                        value = value.Substring(1);
                    }
                    if (value.Substring(value.Length - 1, 1) == "\"")
                    {
                        value = value.Substring(0, value.Length - 1);
                    }
                    _MoveDir = value;
                }
                else
                {
                    _MoveDir = "";
                }
            }
        }

        public TaskScheduler.MonthsOfTheYear MOY
        {
            get { return _MOY; }
            set { _MOY = value; }
        }

        public int Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }
        public string TaskName
        {
            get { return _TaskName; }
            set { _TaskName = value; }
        }

        /// <summary>
        /// The backing field is static, so every FormSet shares the ScheduledTasks handle, and each
        /// constructor replaces it with a new one.
        /// </summary>
        private static TaskScheduler.ScheduledTasks _ScheduledTasks = null;
        public TaskScheduler.ScheduledTasks ScheduledTasks
        {
            get { return _ScheduledTasks; }
            set { _ScheduledTasks = value; }
        }

        /// <summary>
        /// The task being edited, held in a static field so all instances see the same one. Set and
        /// Cancel set it to null; SetFromFormToTrigger opens or creates the task by TaskName when
        /// it finds it null.
        /// </summary>
        private static TaskScheduler.Task _Task = null;
        public TaskScheduler.Task Task
        {
            get { return _Task; }
            set { _Task = value; }
        }

        /// <summary>
        /// The trigger shown in the controls. Most change handlers do nothing while it is null, so
        /// until TaskToForm, InitializeTask or CreateTrigger sets it, edits to the schedule
        /// controls are not written into any trigger.
        /// </summary>
        private static TaskScheduler.Trigger _Trigger = null;
        public TaskScheduler.Trigger Trigger
        {
            get { return _Trigger; }
            set { _Trigger = value; }
        }
        /// <summary>
        /// Trigger list last read from Task.Triggers. btnDeleteTrigger_Click removes entries from
        /// it and sets it to null once it is empty; after that, that handler returns at once.
        /// </summary>
        private static TaskScheduler.TriggerList _TriggerList = null;
        public TaskScheduler.TriggerList TriggerList
        {
            get { return _TriggerList; }
            set { _TriggerList = value; }
        }

        /// <summary>
        /// Gate for the write-back handlers. SetFromTriggerToForm sets it false while it pushes a
        /// trigger into the controls, so the change events this raises do not rebuild the trigger
        /// from half-loaded controls. It sets the gate true again at the end.
        /// </summary>
        private static bool _TriggerEnable = true;
        public bool TriggerEnable
        {
            get { return _TriggerEnable; }
            set { _TriggerEnable = value; }
        }

        /// <summary>
        /// When this is true, InitializeTask seeds the run-once date and the monthly day number
        /// from TargetDate instead of the pickers' current values.
        /// </summary>
        private static bool _TargetDateEnable = false;
        public bool TargetDateEnable
        {
            get { return _TargetDateEnable; }
            set { _TargetDateEnable = value; }
        }

        private static DateTime _TargetDate;
        public DateTime TargetDate
        {
            get { return _TargetDate; }
            set { _TargetDate = value; }
        }

        /// <summary>
        /// Builds the controls, then folds the designer's two-column layout into one column. The
        /// form and tab control are narrowed, the daily, weekly and monthly boxes are moved onto
        /// the run-once box's position, and the filter panel is laid over the folder panel so the
        /// radio buttons can swap them. No task is loaded here; TaskToForm does that.
        /// </summary>
        public FormSet()
        {
            try
            {
                //初期化
                ScheduledTasks = new TaskScheduler.ScheduledTasks();

                InitializeComponent();

                //タスク名、トリガーのサイズの変更
                // The sizes are in design units (a 6x12 font): where the default font is larger
                // (Mono), InitializeComponent has scaled the controls up, and these sizes follow.
                System.Drawing.SizeF scale = new System.Drawing.SizeF(CurrentAutoScaleDimensions.Width / 6F, CurrentAutoScaleDimensions.Height / 12F);
                this.labelTaskName.Text = "タスク名";
                // Example: with the design font of 6x12, scale is 1 and the form becomes 380 by
                // 706. With a font that measures 7x14 it becomes 443 by 823, because (int)(380 * 7
                // / 6) is 443 and (int)(706 * 14 / 12) is 823.
                this.Width = (int)(380 * scale.Width);
                this.Height = (int)(706 * scale.Height);
                tabControl1.Size = new System.Drawing.Size((int)(350 * scale.Width), (int)(559 * scale.Height));

                //ドロップダウンリストのサイズの調整
                comboBoxTrigger.Visible = true;
                comboBoxTrigger.DropDownWidth = 320;
                // The placeholder entry marks a task with no trigger. InitializeTask and
                // CreateTrigger remove it, btnDeleteTrigger_Click puts it back when the last
                // trigger goes, and Set and Apply refuse to save while it is in the list.
                comboBoxTrigger.Items.Add("-未設定-");
                comboBoxTrigger.SelectedIndex = 0;
                comboBoxTrigger.Enabled = true;
                // comboBoxMethod_SelectedIndexChanged acts only when Trigger is set, so the group
                // box visibility for the run-once method is also set directly below rather than
                // left to that handler.
                comboBoxMethod.SelectedIndex = 0;

                //タスクのトリガー1回のみ
                groupBoxAtOnce.Visible = true;
                groupBoxDaily.Visible = false;
                groupBoxWeekly.Visible = false;
                groupBoxMonthly.Visible = false;

                //パネルの位置を調整
                groupBoxAtOnce.Location = new System.Drawing.Point(6, 135);
                // The four schedule boxes share one position and only the box that matches
                // comboBoxMethod is visible, so moving them together keeps the swap in one place
                // on the narrowed tab.
                groupBoxDaily.Location = new System.Drawing.Point(groupBoxAtOnce.Location.X, groupBoxAtOnce.Location.Y);
                groupBoxWeekly.Location = new System.Drawing.Point(groupBoxAtOnce.Location.X, groupBoxAtOnce.Location.Y);
                groupBoxMonthly.Location = new System.Drawing.Point(groupBoxAtOnce.Location.X, groupBoxAtOnce.Location.Y);

                //指定時間
                numericUpDownDaily.Value = 1;
                // Intervals start at 1, the designer's minimum. The monthly day-number mode is
                // chosen, so the week and weekday lists are disabled but preselected to their
                // first entries, ready for when the interval mode is picked.
                numericUpDownWeekly.Value = 1;
                numericUpDownMonthly.Value = 1;
                radioButtonMonthlyDay.Checked = true;
                numericUpDownMonthly.Enabled = true;
                comboBoxMonthlyInterval01.Enabled = false;
                comboBoxMonthlyInterval02.Enabled = false;
                comboBoxMonthlyInterval01.SelectedIndex = 0;
                comboBoxMonthlyInterval02.SelectedIndex = 0;
                dateTimePickerTime.Format = DateTimePickerFormat.Custom;

                // The time picker shows only hours and minutes. Its date part still moves in step
                // with dateTimePickerDate, because each picker's ValueChanged handler copies its
                // value into the other.
                dateTimePickerTime.CustomFormat = "HH:mm";

                // The seconds count is subtracted from the run-once date so the trigger built from
                // it shows a whole minute: 10:15:42 becomes 10:15:00.
                dateTimePickerDate.Value = dateTimePickerDate.Value.AddSeconds(-(dateTimePickerDate.Value.Second));

                // All seven weekdays start ticked, so the at-least-one-day rule in
                // CheckDayOfTheWeek holds from the start.
                checkBoxMonday.Checked = true;
                checkBoxTuesday.Checked = true;
                checkBoxWednesday.Checked = true;
                checkBoxThursday.Checked = true;
                checkBoxFriday.Checked = true;
                checkBoxSaturday.Checked = true;
                checkBoxSunday.Checked = true;

                dateTimePickerDate.TabStop = false;
                comboBoxMethod.TabStop = false;
                dateTimePickerTime.Focus();

                labelProgress.Text = "";
                // The three folder boxes default to the user's desktop in place of the designer's
                // C:\ text, which CheckInputDir would reject.
                textBoxTargetDir.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                textBoxOutputDir.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                textBoxMoveDir.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                // The filter panel takes the folder panel's position.
                // radioButtonDir_CheckedChanged then shows one of the two and hides the other.
                groupBoxDetail.Top = groupBoxTarget.Top;
                groupBoxDetail.Left = groupBoxTarget.Left;
                groupBoxTarget.Visible = true;
                groupBoxDetail.Visible = false;

                // The three action radio buttons are cleared here and Non is set again further
                // down. That second change runs radioButtonNon_CheckedChanged after the
                // move-folder and empty-folder groups have been placed, and it hides both.
                radioButtonNon.Checked = false;
                radioButtonMove.Checked = false;
                radioButtonDelete.Checked = false;

                // The empty-folder delete group takes the move-folder group's position. The action
                // radio buttons make at most one of the two visible.
                groupBoxDeleteNullDir.Top = groupBoxMoveDir.Top;
                groupBoxDeleteNullDir.Left = groupBoxMoveDir.Left;
                groupBoxMoveDir.Visible = false;
                groupBoxDeleteNullDir.Visible = false;

                radioButtonNon.Checked = true;
                // The designer ticks the three date filters. Unticking them here runs their
                // CheckedChanged handlers, which disable each filter's date, list and radio
                // controls, so a new task starts with no date filter.
                checkBoxCreationMove.Checked = false;
                checkBoxLastWriteMove.Checked = false;
                checkBoxLastAccessMove.Checked = false;

                // Absolute filter dates start at today with no time part. The absolute radio
                // button is then chosen in place of the relative one the designer had selected.
                dateTimePickerCreation.Value = (DateTime)System.DateTime.Today;
                dateTimePickerLastWrite.Value = (DateTime)System.DateTime.Today;
                dateTimePickerLastAccess.Value = (DateTime)System.DateTime.Today;
                radioButtonCreation1.Checked = true;
                radioButtonLastWrite1.Checked = true;
                radioButtonLastAccess1.Checked = true;

            }
            catch (System.Exception ex)
            {
                // Any failure during setup is shown in a message box, and the form still opens
                // with the steps done before the failure.
                MsgBox.Show(this, ex.Message);
            }
        }
        /// <summary>
        /// Loads or creates the task and fills the form. With an empty TaskName,
        /// Tasks.CreateTaskName makes a new name from the base FATask, and a task with one run-once
        /// trigger is created. Otherwise the named task is opened if Tasks.CheckTaskName finds it,
        /// or created if not. Its parameters are then parsed into the controls, and each trigger is
        /// listed as its 1-based number, a colon and its text. The closing switch shows the group
        /// box for Unit.
        /// </summary>
        public void TaskToForm()
        {
            try
            {
                if (TaskName == "")
                {
                    string _TaskName = "FATask";

                    Tasks tasks = new Tasks();
                    _TaskName = tasks.CreateTaskName(_TaskName);
                    textBoxTaskName.Text = _TaskName;
                    // The name box is disabled in both branches, so the task name is fixed once
                    // the form is filled. CreateTrigger still copies the box's text into TaskName.
                    textBoxTaskName.Enabled = false;

                    Task = ScheduledTasks.CreateTask(_TaskName);
                    InitializeTask();
                }
                else
                {
                    textBoxTaskName.Text = TaskName;
                    textBoxTaskName.Enabled = false;

                    Tasks tasks = new Tasks();

                    // _TaskName here is the field behind TaskName, because the local of the same
                    // name belongs only to the other branch. The check therefore uses the name set
                    // before TaskToForm was called.
                    if (tasks.CheckTaskName(_TaskName) == false)
                    {
                        Task = ScheduledTasks.CreateTask(_TaskName);
                        InitializeTask();
                    }
                    else
                    {
                        Task = ScheduledTasks.OpenTask(_TaskName);
                        // An opened task keeps its saved triggers. Only a newly created task gets
                        // the default run-once trigger from InitializeTask.
                        TriggerList = Task.Triggers;
                    }
                    // The parameters are parsed before the target box is filled, because
                    // AnalyzeParameters is what sets TargetDir from the /TargetDir value.
                    AnalyzeParameters(Task.Parameters);
                    groupBoxTarget.Visible = true;

                    if (TargetDir != "")
                    {
                        textBoxTargetDir.Text = TargetDir;
                    }

                    // The first pass clears the list, which drops the placeholder or
                    // InitializeTask's entry, and loads trigger 0 into the controls. Later passes
                    // only add labels. Example: three triggers give the entries 1:..., 2:... and
                    // 3:..., with entry 0 selected.
                    for (int i = 0; i < Task.Triggers.Count; i++)
                    {
                        Trigger = Task.Triggers[i];
                        if (i == 0)
                        {
                            comboBoxTrigger.Items.Clear();
                            comboBoxTrigger.Items.Add((i + 1) + ":" + Trigger.ToString());
                            comboBoxTrigger.SelectedIndex = 0;
                            comboBoxTrigger.Enabled = true;
                            SetFromTriggerToForm(i);
                        }
                        else
                        {
                            comboBoxTrigger.Items.Add((i + 1) + ":" + Trigger.ToString());
                        }
                    }
                    // The loop leaves Trigger on the last trigger, so it is pointed back at
                    // trigger 0 to match the selected entry and the controls.
                    if (Task.Triggers.Count != 0)
                    {
                        Trigger = Task.Triggers[0];
                    }
                }

                // For an existing task, Unit comes from SetFromTriggerToForm; for a new task it
                // keeps the value it had, 0 by default. If the comboBoxMethod index changes here
                // with a trigger loaded, its handler rebuilds the selected trigger from the
                // controls. Cases 3 and 4 both pick the monthly method, differ in which monthly
                // controls are enabled, and both reset the week and weekday lists to their first
                // entries.
                switch (Unit)
                {
                    case 0:
                        groupBoxAtOnce.Visible = true;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = false;
                        comboBoxMethod.SelectedIndex = 0;
                        break;
                    case 1:
                        groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = true;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = false;
                        comboBoxMethod.SelectedIndex = 1;
                        break;
                    case 2:
                        groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = true;
                        groupBoxMonthly.Visible = false;
                        comboBoxMethod.SelectedIndex = 2;
                        break;
                    case 3:
                        groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = true;
                        numericUpDownMonthly.Enabled = true;
                        comboBoxMonthlyInterval01.Enabled = false;
                        comboBoxMonthlyInterval02.Enabled = false;
                        comboBoxMonthlyInterval01.SelectedIndex = 0;
                        comboBoxMonthlyInterval02.SelectedIndex = 0;
                        comboBoxMethod.SelectedIndex = 3;
                        break;
                    case 4:
                        groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = true;
                        numericUpDownMonthly.Enabled = false;
                        comboBoxMonthlyInterval01.Enabled = true;
                        comboBoxMonthlyInterval02.Enabled = true;
                        comboBoxMonthlyInterval01.SelectedIndex = 0;
                        comboBoxMonthlyInterval02.SelectedIndex = 0;
                        comboBoxMethod.SelectedIndex = 3;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
            }
        }
        /// <summary>
        /// Gives a newly created task its fixed settings and one run-once trigger at the date
        /// picker's value, then makes that trigger current and lists it. The program it runs is
        /// FATaskCon.exe in the current directory, which also becomes the working directory, so
        /// both depend on the directory the form was started from.
        /// </summary>
        private void InitializeTask()
        {
            try
            {
                //タスクの設定
                Task.ApplicationName = Environment.CurrentDirectory + "\\FATaskCon.exe";
                Task.Comment = "FATaskの設定";
                Task.Creator = Environment.UserName;
                Task.WorkingDirectory = Environment.CurrentDirectory;
                Task.Priority = System.Diagnostics.ProcessPriorityClass.High;
                Task.Hidden = false;
                Task.Flags = TaskFlags.SystemRequired;
                // The parameters start empty. CheckInput fills them in before Set or Apply saves
                // the task.
                Task.Parameters = "";
                Task.SetAccountInformation("", (string)null);

                if (TargetDateEnable == true)
                {
                    // Example: with the clock at 14:30, the picker gets TargetDate's day at 14:30,
                    // and the monthly day number becomes TargetDate.Day, for instance 17.
                    dateTimePickerDate.Value = TargetDate.Date + System.DateTime.Now.TimeOfDay;
                    numericUpDownMonthly.Value = TargetDate.Day;
                }

                // The run-once trigger takes the picker value as it stands after the optional
                // TargetDate seeding above.
                Task.Triggers.Add(new RunOnceTrigger(dateTimePickerDate.Value));

                //トリガーのリストの作成
                TriggerList = Task.Triggers;

                //現在のトリガー
                Trigger = Task.Triggers[0];
                // The placeholder is removed only if it is present, so a second call does not fail
                // on a missing entry.
                if (comboBoxTrigger.Items.IndexOf("-未設定-") != -1)
                {
                    comboBoxTrigger.Items.RemoveAt(comboBoxTrigger.Items.IndexOf("-未設定-"));
                }
                // Removing the selected placeholder leaves no entry selected on Mono, so the label
                // is numbered from the count and the new entry is selected.
                comboBoxTrigger.Items.Add((comboBoxTrigger.Items.Count + 1) + ":" + Trigger.ToString());
                comboBoxTrigger.SelectedIndex = comboBoxTrigger.Items.Count - 1;
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
            }
        }
        /// <summary>
        /// Pushes trigger number _TriggerIndex into the schedule controls and selects its list
        /// entry. It maps the trigger type to Unit, fills the controls for that kind, and then
        /// shows the matching group box. Event, Session_State_Change and Time triggers change no
        /// control, so Unit keeps its previous value for them.
        /// </summary>
        public void SetFromTriggerToForm(int _TriggerIndex)
        {
            try
            {
                TriggerEnable = false;

                //トリガーの取得
                TriggerList = Task.Triggers;
                // Both the list and the current trigger are re-read from the task, so later
                // write-backs replace the entry at this index.
                Trigger = Task.Triggers[_TriggerIndex];

                DaysOfTheWeek DOW;
                switch ((TriggerType)Trigger.Type)
                {
                    case TriggerType.Event:
                        //バージョンによって未対応
                        break;
                    case TriggerType.Session_State_Change:
                        //バージョンによって未対応
                        break;
                    case TriggerType.Time:
                        //バージョンによって未対応
                        break;
                    case TriggerType.RunOnTime:
                        //1回実行
                        Unit = 0;
                        // The run-once date and time both go into the date picker, which also
                        // moves the time picker through the ValueChanged handlers.
                        dateTimePickerDate.Value = Trigger.BeginDate + Trigger.StartTime;
                        break;
                    // Daily: the time picker gets the start time and the interval box gets
                    // DaysInterval. An interval outside the box's range of 1 to 10000 makes the
                    // assignment throw, and the catch shows the message.
                    case TriggerType.Daily:
                        //日単位
                        Unit = 1;
                        //繰り返しを行う時間
                        dateTimePickerTime.Value = Trigger.BeginDate + Trigger.StartTime;
                        //何日に1回実施するか
                        numericUpDownDaily.Value = Convert.ToDecimal(Trigger.Data.daily.DaysInterval);
                        break;
                    case TriggerType.Weekly:
                        //週単位
                        Unit = 2;

                        //繰り返しを行う時間
                        dateTimePickerTime.Value = Trigger.BeginDate + Trigger.StartTime;

                        //曜日
                        DOW = (TaskScheduler.DaysOfTheWeek)(Int16)Trigger.Data.weekly.DaysOfTheWeek;
                        // DaysOfTheWeek is a flags value whose ToString lists the set names
                        // separated by commas, for example "Monday, Friday". Each day is therefore
                        // found by searching that text for its name. These first checks only tick
                        // boxes; the lines below clear the others.
                        if (DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Sunday.ToString()) != -1)
                        {
                            checkBoxSunday.Checked = true;
                        }
                        if (DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Monday.ToString()) != -1)
                        {
                            checkBoxMonday.Checked = true;
                        }
                        if (DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Tuesday.ToString()) != -1)
                        {
                            checkBoxTuesday.Checked = true;
                        }
                        if (DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Wednesday.ToString()) != -1)
                        {
                            checkBoxWednesday.Checked = true;
                        }
                        if (DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Thursday.ToString()) != -1)
                        {
                            checkBoxThursday.Checked = true;
                        }
                        if (DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Friday.ToString()) != -1)
                        {
                            checkBoxFriday.Checked = true;
                        }
                        if (DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Saturday.ToString()) != -1)
                        {
                            checkBoxSaturday.Checked = true;
                        }
                        // The days not saved are cleared only now, after the saved ones are
                        // ticked, so the boxes are never all clear on the way.
                        checkBoxSunday.Checked = DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Sunday.ToString()) != -1;
                        checkBoxMonday.Checked = DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Monday.ToString()) != -1;
                        checkBoxTuesday.Checked = DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Tuesday.ToString()) != -1;
                        checkBoxWednesday.Checked = DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Wednesday.ToString()) != -1;
                        checkBoxThursday.Checked = DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Thursday.ToString()) != -1;
                        checkBoxFriday.Checked = DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Friday.ToString()) != -1;
                        checkBoxSaturday.Checked = DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Saturday.ToString()) != -1;
                        // The weekly interval is loaded last, after the day boxes, and goes
                        // through the same 1 to 10000 range as the designer set.
                        numericUpDownWeekly.Value = Convert.ToDecimal(Trigger.Data.weekly.WeeksInterval);
                        break;
                    // Monthly by date. The day number is read from Days as a bit field with day n
                    // at bit n-1, which is why log base 2 plus 1 is used: Days 16 (bit 4) gives 4
                    // + 1 = day 5. If several bits are set, the highest wins: 17 (days 1 and 5)
                    // gives (int)4.09 + 1 = 5. MOY keeps the trigger's months for the next
                    // write-back.
                    case TriggerType.MonthlyDate:
                        //月単位
                        Unit = 3;

                        //日にち指定
                        radioButtonMonthlyDay.Checked = true;

                        //繰り返しを行う時間
                        dateTimePickerDate.Value = Trigger.BeginDate + Trigger.StartTime;

                        //何日か
                        numericUpDownMonthly.Value = (int)Math.Log(Trigger.Data.monthlyDate.Days, 2) + 1;

                        //月の指定
                        MOY = (TaskScheduler.MonthsOfTheYear)(Int16)Trigger.Data.monthlyDate.Months;

                        break;
                    // Monthly by week and weekday. The week number and the weekday are both mapped
                    // to list indexes, and the months go into MOY as in the date case.
                    case TriggerType.MonthlyDOW:
                        //月単位
                        Unit = 4;

                        //間隔指定
                        radioButtonMonthlyInterval.Checked = true;

                        //繰り返しを行う時間
                        dateTimePickerDate.Value = Trigger.BeginDate + Trigger.StartTime;

                        //第何週か
                        TaskScheduler.WhichWeek ww = 0;
                        // The week value selects an index 0 to 4 in the same order
                        // SetFromFormToTrigger maps it back: first, second, third, fourth, last.
                        // Any other value leaves the list as it was.
                        ww = (TaskScheduler.WhichWeek)(Int16)Trigger.Data.monthlyDOW.WhichWeek;
                        switch (ww)
                        {
                            case TaskScheduler.WhichWeek.FirstWeek:
                                comboBoxMonthlyInterval01.SelectedIndex = 0;
                                break;
                            case TaskScheduler.WhichWeek.SecondWeek:
                                comboBoxMonthlyInterval01.SelectedIndex = 1;
                                break;
                            case TaskScheduler.WhichWeek.ThirdWeek:
                                comboBoxMonthlyInterval01.SelectedIndex = 2;
                                break;
                            case TaskScheduler.WhichWeek.FourthWeek:
                                comboBoxMonthlyInterval01.SelectedIndex = 3;
                                break;
                            case TaskScheduler.WhichWeek.LastWeek:
                                comboBoxMonthlyInterval01.SelectedIndex = 4;
                                break;
                        }

                        //曜日
                        DOW = (TaskScheduler.DaysOfTheWeek)(Int16)Trigger.Data.monthlyDOW.DaysOfTheWeek;
                        // Each matching day overwrites the previous choice and the checks run
                        // Monday to Sunday, so a mask holding several days ends on the last of
                        // them; Monday plus Sunday selects index 6.
                        if (DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Monday.ToString()) != -1)
                        {
                            comboBoxMonthlyInterval02.SelectedIndex = 0;
                        }
                        if (DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Tuesday.ToString()) != -1)
                        {
                            comboBoxMonthlyInterval02.SelectedIndex = 1;
                        }
                        if (DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Wednesday.ToString()) != -1)
                        {
                            comboBoxMonthlyInterval02.SelectedIndex = 2;
                        }
                        if (DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Thursday.ToString()) != -1)
                        {
                            comboBoxMonthlyInterval02.SelectedIndex = 3;
                        }
                        if (DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Friday.ToString()) != -1)
                        {
                            comboBoxMonthlyInterval02.SelectedIndex = 4;
                        }
                        if (DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Saturday.ToString()) != -1)
                        {
                            comboBoxMonthlyInterval02.SelectedIndex = 5;
                        }
                        if (DOW.ToString().IndexOf(TaskScheduler.DaysOfTheWeek.Sunday.ToString()) != -1)
                        {
                            comboBoxMonthlyInterval02.SelectedIndex = 6;
                        }

                        //月の指定
                        MOY = (TaskScheduler.MonthsOfTheYear)(Int16)Trigger.Data.monthlyDOW.Months;
                        break;
                }

                // This switch mirrors the one in TaskToForm, except that case 4 keeps the week and
                // weekday selections just loaded instead of resetting them.
                switch (Unit)
                {
                    case 0:
                        groupBoxAtOnce.Visible = true;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = false;
                        comboBoxMethod.SelectedIndex = 0;
                        break;
                    case 1:
                        groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = true;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = false;
                        comboBoxMethod.SelectedIndex = 1;
                        break;
                    case 2:
                        groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = true;
                        groupBoxMonthly.Visible = false;
                        comboBoxMethod.SelectedIndex = 2;
                        break;
                    case 3:
                        groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = true;
                        numericUpDownMonthly.Enabled = true;
                        comboBoxMonthlyInterval01.Enabled = false;
                        comboBoxMonthlyInterval02.Enabled = false;
                        comboBoxMonthlyInterval01.SelectedIndex = 0;
                        comboBoxMonthlyInterval02.SelectedIndex = 0;
                        comboBoxMethod.SelectedIndex = 3;
                        break;
                    case 4:
                        groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = true;
                        numericUpDownMonthly.Enabled = false;
                        comboBoxMonthlyInterval01.Enabled = true;
                        comboBoxMonthlyInterval02.Enabled = true;
                        comboBoxMethod.SelectedIndex = 3;
                        break;
                }

                // Re-selecting the entry keeps the list in step when the method was called with a
                // different index from the current selection; because TriggerEnable is still false
                // here, the selection handler does not reload the trigger.
                comboBoxTrigger.SelectedIndex = _TriggerIndex;
                comboBoxTrigger.Enabled = true;

                TriggerEnable = true;

            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
            }
        }
        /// <summary>
        /// Builds a trigger from the schedule controls and either appends it (_CreateTrigger true)
        /// or replaces the trigger at the selected list index. The kind comes from comboBoxMethod:
        /// 0 run once at the date picker's value, 1 daily, 2 weekly, 3 monthly by day or by week
        /// and weekday. The list labels and the drop-down width are then refreshed.
        /// </summary>
        private void SetFromFormToTrigger(bool _CreateTrigger)
        {
            try
            {
                TaskScheduler.Task _Task;

                // With no task loaded, the task named TaskName is opened if it exists or created
                // if not. Either way the static Task is set, so later calls reuse it.
                if ((Task == null))
                {
                    Tasks tasks = new Tasks();

                    if (tasks.CheckTaskName(TaskName) == false)
                    {
                        Task = ScheduledTasks.CreateTask(TaskName);
                        _Task = Task;
                    }
                    else
                    {
                        Task = ScheduledTasks.OpenTask(TaskName);
                        _Task = Task;
                    }
                }
                else
                {
                    _Task = Task;
                }

                DaysOfTheWeek dw = 0;
                int[] days;
                WhichWeek ww;

                switch (comboBoxMethod.SelectedIndex)
                {
                    case 0:
                        if (_CreateTrigger == true)
                        {
                            _Task.Triggers.Add(new RunOnceTrigger(dateTimePickerDate.Value));
                        }
                        else
                        {
                            // A replacement puts a new trigger object in the slot at the selected
                            // index, so the label and Trigger must be re-read afterwards, as the
                            // end of this method does.
                            _Task.Triggers[comboBoxTrigger.SelectedIndex] = new RunOnceTrigger(dateTimePickerDate.Value);
                        }
                        break;
                    case 1:
                        if (_CreateTrigger == true)
                        {
                            // The numeric boxes are cast to Int16. The designer caps them at
                            // 10000, which fits in Int16's range up to 32767.
                            _Task.Triggers.Add(new DailyTrigger((System.Int16)dateTimePickerTime.Value.Hour, (System.Int16)dateTimePickerTime.Value.Minute, (System.Int16)numericUpDownDaily.Value));
                        }
                        else
                        {
                            _Task.Triggers[comboBoxTrigger.SelectedIndex] = new DailyTrigger((System.Int16)dateTimePickerTime.Value.Hour, (System.Int16)dateTimePickerTime.Value.Minute, (System.Int16)numericUpDownDaily.Value);
                        }
                        break;
                    case 2:
                        // The ticked boxes are OR-ed into one flags value: Monday and Friday
                        // ticked give Monday | Friday. The day handlers keep at least one box
                        // ticked, so the mask is never zero through the user interface.
                        dw = 0;
                        if (checkBoxMonday.Checked == true)
                        {
                            dw = dw | DaysOfTheWeek.Monday;
                        }
                        if (checkBoxTuesday.Checked == true)
                        {
                            dw = dw | DaysOfTheWeek.Tuesday;
                        }
                        if (checkBoxWednesday.Checked == true)
                        {
                            dw = dw | DaysOfTheWeek.Wednesday;
                        }
                        if (checkBoxThursday.Checked == true)
                        {
                            dw = dw | DaysOfTheWeek.Thursday;
                        }
                        if (checkBoxFriday.Checked == true)
                        {
                            dw = dw | DaysOfTheWeek.Friday;
                        }
                        if (checkBoxSaturday.Checked == true)
                        {
                            dw = dw | DaysOfTheWeek.Saturday;
                        }
                        if (checkBoxSunday.Checked == true)
                        {
                            dw = dw | DaysOfTheWeek.Sunday;
                        }
                        if (_CreateTrigger == true)
                        {
                            _Task.Triggers.Add(new WeeklyTrigger((System.Int16)dateTimePickerTime.Value.Hour, (System.Int16)dateTimePickerTime.Value.Minute, dw, (System.Int16)numericUpDownWeekly.Value));
                        }
                        else
                        {
                            _Task.Triggers[comboBoxTrigger.SelectedIndex] = new WeeklyTrigger((System.Int16)dateTimePickerTime.Value.Hour, (System.Int16)dateTimePickerTime.Value.Minute, dw, (System.Int16)numericUpDownWeekly.Value);
                        }
                        break;
                    case 3:
                        if (radioButtonMonthlyDay.Checked == true)
                        {
                            // The day number becomes a one-element array, so a monthly-by-date
                            // trigger built here always runs on a single day of the month.
                            days = new int[] { (Int32)numericUpDownMonthly.Value };
                            // Months chosen through FormMonths are passed only when MOY is
                            // non-zero; otherwise the overload without a months argument is used.
                            if (MOY != 0)
                            {
                                if (_CreateTrigger == true)
                                {
                                    _Task.Triggers.Add(new MonthlyTrigger((System.Int16)dateTimePickerTime.Value.Hour, (System.Int16)dateTimePickerTime.Value.Minute, days, _MOY));
                                }
                                else
                                {
                                    _Task.Triggers[comboBoxTrigger.SelectedIndex] = new MonthlyTrigger((System.Int16)dateTimePickerTime.Value.Hour, (System.Int16)dateTimePickerTime.Value.Minute, days, _MOY);
                                }
                            }
                            else
                            {
                                if (_CreateTrigger == true)
                                {
                                    _Task.Triggers.Add(new MonthlyTrigger((System.Int16)dateTimePickerTime.Value.Hour, (System.Int16)dateTimePickerTime.Value.Minute, days));
                                }
                                else
                                {
                                    _Task.Triggers[comboBoxTrigger.SelectedIndex] = new MonthlyTrigger((System.Int16)dateTimePickerTime.Value.Hour, (System.Int16)dateTimePickerTime.Value.Minute, days);
                                }
                            }
                        }
                        else if (radioButtonMonthlyInterval.Checked == true)
                        {
                            ww = 0;
                            // Week list index to WhichWeek: 0 first, 1 second, 2 third, 3 fourth,
                            // 4 last, matching the list's order. With no selection ww stays 0.
                            switch (comboBoxMonthlyInterval01.SelectedIndex)
                            {
                                case 0:
                                    ww = WhichWeek.FirstWeek;
                                    break;
                                case 1:
                                    ww = WhichWeek.SecondWeek;
                                    break;
                                case 2:
                                    ww = WhichWeek.ThirdWeek;
                                    break;
                                case 3:
                                    ww = WhichWeek.FourthWeek;
                                    break;
                                case 4:
                                    ww = WhichWeek.LastWeek;
                                    break;
                            }
                            dw = 0;
                            // Weekday list index to a single day flag, in the list's
                            // Monday-to-Sunday order: index 4 gives Friday. With no selection dw
                            // stays 0.
                            switch (comboBoxMonthlyInterval02.SelectedIndex)
                            {
                                case 0:
                                    dw = DaysOfTheWeek.Monday;
                                    break;
                                case 1:
                                    dw = DaysOfTheWeek.Tuesday;
                                    break;
                                case 2:
                                    dw = DaysOfTheWeek.Wednesday;
                                    break;
                                case 3:
                                    dw = DaysOfTheWeek.Thursday;
                                    break;
                                case 4:
                                    dw = DaysOfTheWeek.Friday;
                                    break;
                                case 5:
                                    dw = DaysOfTheWeek.Saturday;
                                    break;
                                case 6:
                                    dw = DaysOfTheWeek.Sunday;
                                    break;
                            }
                            if (MOY != 0)
                            {
                                if (_CreateTrigger == true)
                                {
                                    _Task.Triggers.Add(new MonthlyDOWTrigger((System.Int16)dateTimePickerTime.Value.Hour, (System.Int16)dateTimePickerTime.Value.Minute, dw, ww, MOY));
                                }
                                else
                                {
                                    _Task.Triggers[comboBoxTrigger.SelectedIndex] = new MonthlyDOWTrigger((System.Int16)dateTimePickerTime.Value.Hour, (System.Int16)dateTimePickerTime.Value.Minute, dw, ww, MOY);
                                }
                            }
                            else
                            {
                                if (_CreateTrigger == true)
                                {
                                    _Task.Triggers.Add(new MonthlyDOWTrigger((System.Int16)dateTimePickerTime.Value.Hour, (System.Int16)dateTimePickerTime.Value.Minute, dw, ww));
                                }
                                else
                                {
                                    _Task.Triggers[comboBoxTrigger.SelectedIndex] = new MonthlyDOWTrigger((System.Int16)dateTimePickerTime.Value.Hour, (System.Int16)dateTimePickerTime.Value.Minute, dw, ww);
                                }
                            }
                        }
                        break;
                }

                Task = _Task;
                TriggerList = _Task.Triggers;
                // After an add, the new trigger is the last one: with two existing triggers, the
                // third is labelled "3:..." and selected at index 2. Selecting it raises
                // comboBoxTrigger_SelectedIndexChanged, which reloads that trigger into the
                // controls while TriggerEnable is true.
                if (_CreateTrigger == true)
                {
                    if (_Task.Triggers.Count == 0)
                    {
                        Trigger = _Task.Triggers[0];
                        comboBoxTrigger.Items.Add((1) + ":" + Trigger.ToString());
                        comboBoxTrigger.SelectedIndex = 0;
                    }
                    else
                    {
                        Trigger = _Task.Triggers[_Task.Triggers.Count - 1];
                        comboBoxTrigger.Items.Add((TriggerList.Count) + ":" + Trigger.ToString());
                        comboBoxTrigger.SelectedIndex = TriggerList.Count - 1;
                    }
                }
                else
                {
                    // After a replacement, the slot's label is rewritten with the same number and
                    // the new trigger's text.
                    Trigger = _Task.Triggers[comboBoxTrigger.SelectedIndex];
                    comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                }

                // The drop-down is widened to the widest label, measured in the combo box's font
                // and rounded down to whole pixels.
                System.Drawing.Graphics g = comboBoxTrigger.CreateGraphics();
                int maxWidth = 0;
                foreach (string str in comboBoxTrigger.Items)
                {
                    maxWidth = (int)Math.Max(maxWidth, g.MeasureString(str, comboBoxTrigger.Font).Width);
                }
                int vertScrollBarWidth = 0;

                comboBoxTrigger.DropDownWidth = maxWidth + vertScrollBarWidth;

                g.Dispose();
                g = null;
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
            }
        }
        /// <summary>
        /// Moves the time forward 12 hours only if the result stays before the next midnight after
        /// the date picker's day. Because the two pickers hold the same value, 10:20 becomes 22:20,
        /// while 13:00 stays, since 01:00 the next day is not below that limit.
        /// </summary>
        private void btn12Hours_Click(object sender, EventArgs e)
        {
            System.DateTime datetimemin_00;

            //カレンダーの日付の時刻を削除した値を不可能な時間指定(日付の時刻を削除した前日の値)に設定 → 現在
            datetimemin_00 = dateTimePickerDate.Value.AddDays(1).AddHours(-(dateTimePickerDate.Value.Hour)).AddMinutes(-(dateTimePickerDate.Value.Minute)).AddSeconds(-(dateTimePickerDate.Value.Second));

            if (dateTimePickerTime.Value.AddHours(12) < datetimemin_00)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddHours(12);
            }
        }
        /// <summary>
        /// Moves the time back 12 hours only if the result is at or after midnight at the start of
        /// the date picker's day: 13:00 becomes 01:00, while 10:20 stays, since 22:20 the day
        /// before is below the limit.
        /// </summary>
        private void btn12HoursMinus_Click(object sender, EventArgs e)
        {
            System.DateTime datetimemin_00;

            //カレンダーの日付の時刻を削除した値を不可能な時間指定(日付の時刻を削除した前日の値)に設定 → 現在
            datetimemin_00 = dateTimePickerDate.Value.AddHours(-(dateTimePickerDate.Value.Hour)).AddMinutes(-(dateTimePickerDate.Value.Minute)).AddSeconds(-(dateTimePickerDate.Value.Second));

            if (dateTimePickerTime.Value.AddHours(-12) >= datetimemin_00)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddHours(-12);
            }
        }
        /// <summary>
        /// Same limit as +12h: the hour is added only if the result stays before the next midnight,
        /// so 23:10 does not move.
        /// </summary>
        private void btn1Hour_Click(object sender, EventArgs e)
        {
            System.DateTime datetimemin_00;

            //カレンダーの日付の時刻を削除した値を不可能な時間指定(日付の時刻を削除した前日の値)に設定 → 現在
            datetimemin_00 = dateTimePickerDate.Value.AddDays(1).AddHours(-(dateTimePickerDate.Value.Hour)).AddMinutes(-(dateTimePickerDate.Value.Minute)).AddSeconds(-(dateTimePickerDate.Value.Second));

            if (dateTimePickerTime.Value.AddHours(1) < datetimemin_00)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddHours(1);
            }
        }
        /// <summary>
        /// Same limit as -12h: the hour is taken off only if the result is still on the same day,
        /// so 00:30 does not move.
        /// </summary>
        private void btn1HourMinus_Click(object sender, EventArgs e)
        {
            System.DateTime datetimemin_00;

            //カレンダーの日付の時刻を削除した値を不可能な時間指定(日付の時刻を削除した前日の値)に設定 → 現在
            datetimemin_00 = dateTimePickerDate.Value.AddHours(-(dateTimePickerDate.Value.Hour)).AddMinutes(-(dateTimePickerDate.Value.Minute)).AddSeconds(-(dateTimePickerDate.Value.Second));

            if (dateTimePickerTime.Value.AddHours(-1) >= datetimemin_00)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddHours(-1);
            }
        }
        /// <summary>
        /// Adds 30 minutes within the same day: 23:20 becomes 23:50, while 23:40 stays, because
        /// 00:10 is past the limit.
        /// </summary>
        private void btn30Minutes_Click(object sender, EventArgs e)
        {
            System.DateTime datetimemin_00;

            //カレンダーの日付の時刻を削除した値を不可能な時間指定(日付の時刻を削除した前日の値)に設定 → 現在
            datetimemin_00 = dateTimePickerDate.Value.AddDays(1).AddHours(-(dateTimePickerDate.Value.Hour)).AddMinutes(-(dateTimePickerDate.Value.Minute)).AddSeconds(-(dateTimePickerDate.Value.Second));

            if (dateTimePickerTime.Value.AddMinutes(30) < datetimemin_00)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddMinutes(30);
            }
        }
        /// <summary>
        /// Subtracts 30 minutes within the same day: 00:40 becomes 00:10, while 00:20 stays.
        /// </summary>
        private void btn30MinutesMinus_Click(object sender, EventArgs e)
        {
            System.DateTime datetimemin_00;

            //カレンダーの日付の時刻を削除した値を不可能な時間指定(日付の時刻を削除した前日の値)に設定 → 現在
            datetimemin_00 = dateTimePickerDate.Value.AddHours(-(dateTimePickerDate.Value.Hour)).AddMinutes(-(dateTimePickerDate.Value.Minute)).AddSeconds(-(dateTimePickerDate.Value.Second));

            if (dateTimePickerTime.Value.AddMinutes(-30) >= datetimemin_00)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddMinutes(-30);
            }
        }
        /// <summary>
        /// Adds 5 minutes unless that reaches midnight: 23:50 becomes 23:55, while 23:56 stays.
        /// </summary>
        private void btn5Minutes_Click(object sender, EventArgs e)
        {
            System.DateTime datetimemin_00;

            //カレンダーの日付の時刻を削除した値を不可能な時間指定(日付の時刻を削除した前日の値)に設定 → 現在
            datetimemin_00 = dateTimePickerDate.Value.AddDays(1).AddHours(-(dateTimePickerDate.Value.Hour)).AddMinutes(-(dateTimePickerDate.Value.Minute)).AddSeconds(-(dateTimePickerDate.Value.Second));


            if (dateTimePickerTime.Value.AddMinutes(5) < datetimemin_00)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddMinutes(5);
            }
        }
        /// <summary>
        /// Subtracts 5 minutes unless that goes before midnight: 00:07 becomes 00:02, while 00:03
        /// stays.
        /// </summary>
        private void btn5MinutesMinus_Click(object sender, EventArgs e)
        {
            System.DateTime datetimemin_00;

            //カレンダーの日付の時刻を削除した値を不可能な時間指定(日付の時刻を削除した前日の値)に設定 → 現在
            datetimemin_00 = dateTimePickerDate.Value.AddHours(-(dateTimePickerDate.Value.Hour)).AddMinutes(-(dateTimePickerDate.Value.Minute)).AddSeconds(-(dateTimePickerDate.Value.Second));


            if (dateTimePickerTime.Value.AddMinutes(-5) >= datetimemin_00)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddMinutes(-5);
            }
        }
        /// <summary>
        /// Sets the time picker to the date picker's day at the current clock time, to the minute.
        /// With the clock at 16:42, the day stays as it is and the time becomes 16:42.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            System.DateTime datetimemin_00;
            System.DateTime result;

            //カレンダーの日付の時刻を削除した値を不可能な時間指定(日付の時刻を削除した前日の値)に設定 → 現在
            datetimemin_00 = dateTimePickerDate.Value.AddHours(-(dateTimePickerDate.Value.Hour)).AddMinutes(-(dateTimePickerDate.Value.Minute)).AddSeconds(-(dateTimePickerDate.Value.Second));

            // The current hour and minute are added to the day's midnight, so seconds are left at
            // zero.
            result = datetimemin_00.AddHours(System.DateTime.Now.Hour);
            result = result.AddMinutes(System.DateTime.Now.Minute);
            dateTimePickerTime.Value = result;
        }
        /// <summary>
        /// Rounds the minutes down to a multiple of ten by subtracting the last digit of the
        /// minute. 14:37 gives "37", then "7", then 14:30; 14:05 gives "5", then 14:00; 14:30 is
        /// left as it is.
        /// </summary>
        private void btnMinutesTo0_Click(object sender, EventArgs e)
        {
            string temp = "";

            // The minute is read from the date picker, which the ValueChanged handlers keep equal
            // to the time picker.
            temp = dateTimePickerDate.Value.Minute.ToString();

            if (temp.Length == 2)
            {
                temp = temp.Substring(1, 1);
            }
            dateTimePickerTime.Value = dateTimePickerTime.Value.AddMinutes(-(System.Convert.ToInt16(temp)));
        }
        /// <summary>
        /// Drops the minutes entirely, so 14:37 becomes 14:00 on the same day.
        /// </summary>
        private void btnMinutesTo00_Click(object sender, EventArgs e)
        {
            //分を00にする
            dateTimePickerTime.Value = dateTimePickerTime.Value.AddMinutes(-(dateTimePickerTime.Value.Minute));
        }
        /// <summary>
        /// Mirrors the date into the time picker and, when a trigger is current, copies the whole
        /// value, date and time, into its BeginDate, then refreshes that trigger's list label.
        /// </summary>
        private void dateTimePickerDate_ValueChanged(object sender, EventArgs e)
        {
            // The inequality check stops the two pickers' handlers from copying back and forth
            // once both hold the same value.
            if (dateTimePickerTime.Value != dateTimePickerDate.Value)
            {
                dateTimePickerTime.Value = dateTimePickerDate.Value;
            }
            if (Trigger != null)
            {
                Trigger.BeginDate = dateTimePickerDate.Value;
                // The label is rewritten only when its text differs from the number plus the
                // trigger's new text.
                if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != ((comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString()))
                {
                    comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                }
            }
        }
        /// <summary>
        /// Mirrors the time into the date picker and, when a trigger is current, sets its StartTime
        /// to the picked hour and minute.
        /// </summary>
        private void dateTimePickerTime_ValueChanged(object sender, EventArgs e)
        {
            if (dateTimePickerDate.Value != dateTimePickerTime.Value)
            {
                dateTimePickerDate.Value = dateTimePickerTime.Value;
            }
            if (Trigger != null)
            {
                // The time is rebuilt from text with seconds fixed at zero: 9:05 gives "9:5:00",
                // which parses as 09:05:00.
                Trigger.StartTime = TimeSpan.Parse(dateTimePickerTime.Value.Hour + ":" + dateTimePickerTime.Value.Minute + ":00");
                if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != ((comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString()))
                {
                    comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                }
            }
        }
        private void comboBoxTrigger_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Trigger != null)
            {
                // Selecting a list entry loads that trigger into the controls. Loads started by
                // code while TriggerEnable is false are skipped. Mono also raises this event with
                // no entry selected (-1) when the selected entry is removed or the list cleared;
                // there is no trigger to load then.
                if (TriggerEnable == true && comboBoxTrigger.SelectedIndex != -1)
                {
                    SetFromTriggerToForm(comboBoxTrigger.SelectedIndex);
                }
            }
        }
        /// <summary>
        /// Switching the schedule kind shows the matching group box and then replaces the selected
        /// trigger with one of the new kind, built from the current controls. Example: going from
        /// run once to weekly gives a weekly trigger at the picker's time with the ticked days.
        /// </summary>
        private void comboBoxMethod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Trigger != null)
            {
                if (TriggerEnable == true)
                {
                    switch (comboBoxMethod.SelectedIndex)
                    {
                        case 0:
                            groupBoxAtOnce.Visible = true;
                            groupBoxDaily.Visible = false;
                            groupBoxWeekly.Visible = false;
                            groupBoxMonthly.Visible = false;
                            break;
                        case 1:
                            groupBoxAtOnce.Visible = false;
                            groupBoxDaily.Visible = true;
                            groupBoxWeekly.Visible = false;
                            groupBoxMonthly.Visible = false;
                            break;
                        case 2:
                            groupBoxAtOnce.Visible = false;
                            groupBoxDaily.Visible = false;
                            groupBoxWeekly.Visible = true;
                            groupBoxMonthly.Visible = false;
                            break;
                        case 3:
                            groupBoxAtOnce.Visible = false;
                            groupBoxDaily.Visible = false;
                            groupBoxWeekly.Visible = false;
                            groupBoxMonthly.Visible = true;
                            break;
                    }
                    // SetFromFormToTrigger already relabels the slot, so the check below only
                    // rewrites the label when it still differs.
                    SetFromFormToTrigger(false);
                    if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != ((comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString()))
                    {
                        comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Any change of the daily interval rebuilds the selected trigger from all the schedule
        /// controls, not just the interval.
        /// </summary>
        private void numericUpDownDaily_ValueChanged(object sender, System.EventArgs e)
        {
            if (Trigger != null)
            {
                if (TriggerEnable == true)
                {
                    SetFromFormToTrigger(false);
                    if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != ((comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString()))
                    {
                        comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Same write-back for the weekly interval.
        /// </summary>
        private void numericUpDownWeekly_ValueChanged(object sender, System.EventArgs e)
        {
            if (Trigger != null)
            {
                if (TriggerEnable == true)
                {
                    SetFromFormToTrigger(false);
                    if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != ((comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString()))
                    {
                        comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Same write-back for the monthly day number.
        /// </summary>
        private void numericUpDownMonthly_ValueChanged(object sender, System.EventArgs e)
        {
            if (Trigger != null)
            {
                if (TriggerEnable == true)
                {
                    SetFromFormToTrigger(false);
                    if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != ((comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString()))
                    {
                        comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Turns on the controls of the chosen monthly mode, day number or week and weekday, and
        /// turns off the others before rebuilding the trigger. Only this radio button's event is
        /// handled, which covers both directions, because checking one radio button in the pair
        /// unchecks the other.
        /// </summary>
        private void radioButtonMonthlyDay_CheckedChanged(object sender, System.EventArgs e)
        {
            if (Trigger != null)
            {
                if (TriggerEnable == true)
                {
                    if (radioButtonMonthlyDay.Checked == true)
                    {
                        numericUpDownMonthly.Enabled = true;
                        comboBoxMonthlyInterval01.Enabled = false;
                        comboBoxMonthlyInterval02.Enabled = false;
                    }
                    else
                    {
                        numericUpDownMonthly.Enabled = false;
                        comboBoxMonthlyInterval01.Enabled = true;
                        comboBoxMonthlyInterval02.Enabled = true;
                    }
                    SetFromFormToTrigger(false);
                    if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != ((comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString()))
                    {
                        comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Same write-back for the week list of the monthly interval mode.
        /// </summary>
        private void comboBoxMonthlyInterval01_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Trigger != null)
            {
                if (TriggerEnable == true)
                {
                    SetFromFormToTrigger(false);
                    if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != ((comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString()))
                    {
                        comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Same write-back for the weekday list of the monthly interval mode.
        /// </summary>
        private void comboBoxMonthlyInterval02_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Trigger != null)
            {
                if (TriggerEnable == true)
                {
                    SetFromFormToTrigger(false);
                    if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != ((comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString()))
                    {
                        comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                    }
                }
            }
        }
        private void checkBoxMonday_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                e.Cancel = true;
            }
        }
        private void checkBoxTuesday_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                e.Cancel = true;
            }
        }
        private void checkBoxWednesday_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                e.Cancel = true;
            }
        }
        private void checkBoxThursday_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                e.Cancel = true;
            }
        }
        private void checkBoxFriday_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                e.Cancel = true;
            }
        }
        private void checkBoxSaturday_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                e.Cancel = true;
            }
        }
        private void checkBoxSunday_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// If unticking Monday would leave no day ticked, CheckDayOfTheWeek shows a message and
        /// Monday is ticked again. That reassignment raises this handler once more, which now
        /// passes the check, so ChangeDayOfTheWeek runs in both the inner and the outer call. The
        /// other six day handlers work the same way.
        /// </summary>
        private void checkBoxMonday_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                checkBoxMonday.Checked = true;
            }
            ChangeDayOfTheWeek();
        }
        private void checkBoxTuesday_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                checkBoxTuesday.Checked = true;
            }
            ChangeDayOfTheWeek();
        }
        private void checkBoxWednesday_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                checkBoxWednesday.Checked = true;
            }
            ChangeDayOfTheWeek();
        }
        private void checkBoxThursday_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                checkBoxThursday.Checked = true;
            }
            ChangeDayOfTheWeek();
        }
        private void checkBoxFriday_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                checkBoxFriday.Checked = true;
            }
            ChangeDayOfTheWeek();
        }
        private void checkBoxSaturday_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                checkBoxSaturday.Checked = true;
            }
            ChangeDayOfTheWeek();
        }
        private void checkBoxSunday_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                checkBoxSunday.Checked = true;
            }
            ChangeDayOfTheWeek();
        }
        /// <summary>
        /// Returns false, after telling the user, when all seven day boxes are clear; one ticked
        /// box is enough to pass.
        /// </summary>
        private bool CheckDayOfTheWeek()
        {
            if (checkBoxMonday.Checked == false && checkBoxTuesday.Checked == false && checkBoxWednesday.Checked == false && checkBoxThursday.Checked == false && checkBoxFriday.Checked == false && checkBoxSaturday.Checked == false && checkBoxSunday.Checked == false)
            {
                MsgBox.Show(this, "週単位のタスクが無効です。曜日が1つ以上選択されていることを確認してください。");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes the ticked days back into the selected trigger as a new weekly trigger, keeping
        /// the time and the weekly interval from their controls.
        /// </summary>
        private void ChangeDayOfTheWeek()
        {
            // While a trigger is being loaded (TriggerEnable is false), or while the method is not
            // weekly, nothing is written back.
            if (Task == null || TriggerEnable == false || comboBoxMethod.SelectedIndex != 2)
            {
                return;
            }
            // With every box clear nothing is written, so a weekly trigger is never rebuilt with
            // an empty day mask.
            if (checkBoxMonday.Checked == false && checkBoxTuesday.Checked == false && checkBoxWednesday.Checked == false && checkBoxThursday.Checked == false && checkBoxFriday.Checked == false && checkBoxSaturday.Checked == false && checkBoxSunday.Checked == false)
            {
                return;
            }
            DaysOfTheWeek dw = 0;
            dw = 0;
            if (checkBoxMonday.Checked == true)
            {
                dw = dw | DaysOfTheWeek.Monday;
            }
            if (checkBoxTuesday.Checked == true)
            {
                dw = dw | DaysOfTheWeek.Tuesday;
            }
            if (checkBoxWednesday.Checked == true)
            {
                dw = dw | DaysOfTheWeek.Wednesday;
            }
            if (checkBoxThursday.Checked == true)
            {
                dw = dw | DaysOfTheWeek.Thursday;
            }
            if (checkBoxFriday.Checked == true)
            {
                dw = dw | DaysOfTheWeek.Friday;
            }
            if (checkBoxSaturday.Checked == true)
            {
                dw = dw | DaysOfTheWeek.Saturday;
            }
            if (checkBoxSunday.Checked == true)
            {
                dw = dw | DaysOfTheWeek.Sunday;
            }
            // Example: Tuesday and Thursday ticked, 07:30 and an interval of 2 give a weekly
            // trigger on Tuesday | Thursday every second week at 07:30.
            Task.Triggers[comboBoxTrigger.SelectedIndex] = new WeeklyTrigger((System.Int16)dateTimePickerTime.Value.Hour, (System.Int16)dateTimePickerTime.Value.Minute, dw, (System.Int16)numericUpDownWeekly.Value);
            Trigger = Task.Triggers[comboBoxTrigger.SelectedIndex];
            if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != ((comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString()))
            {
                comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
            }
        }
        /// <summary>
        /// Lets the user pick the run months in FormMonths. Whatever the dialog's MOY holds when it
        /// closes is taken, however it was closed. With a trigger current, the selected trigger is
        /// then rebuilt, which applies the months only when the monthly method is selected.
        /// </summary>
        private void buttonMonthlySelect_Click(object sender, System.EventArgs e)
        {
            FormMonths fm = new FormMonths();

            fm.MOY = MOY;
            fm.SetForm();
            fm.ShowDialog(this);
            MOY = fm.MOY;
            fm.Dispose();

            if (Trigger != null)
            {
                SetFromFormToTrigger(false);
                if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != ((comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString()))
                {
                    comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                }
            }
        }
        private void btnCreateTrigger_Click(object sender, System.EventArgs e)
        {
            CreateTrigger();
        }

        /// <summary>
        /// Adds a trigger. If one is current, a clone of it is appended and selected; otherwise a
        /// new trigger is built from the controls. The task name is taken from the name box first,
        /// so SetFromFormToTrigger can open or create the task under that name.
        /// </summary>
        private void CreateTrigger()
        {
            //タスク名
            TaskName = textBoxTaskName.Text;

            // The placeholder is removed before the new label is added, so the new entry's number
            // counts only real triggers.
            comboBoxTrigger.Enabled = true;
            //「未設定」を削除
            if (comboBoxTrigger.Items.IndexOf("-未設定-") != -1)
            {
                comboBoxTrigger.Items.RemoveAt(comboBoxTrigger.Items.IndexOf("-未設定-"));
            }

            if (Trigger != null)
            {
                //設定しているトリガーを簡易コピーで複製する（Triggerの内容を先に複製して、TriggerListに移す）
                TaskScheduler.Trigger _t = (TaskScheduler.Trigger)Trigger.Clone();
                // The clone is added to the stored trigger list, and its label reuses the current
                // trigger's text, which is identical to the clone's.
                TaskScheduler.TriggerList _tl = TriggerList;
                _tl.Add(_t);
                TriggerList = _tl;
                // With two labels already listed, the clone becomes "3:..." at index 2. Selecting
                // it raises the list's selection handler, which loads the trigger at that index
                // from Task.Triggers while TriggerEnable is true.
                comboBoxTrigger.Items.Add((comboBoxTrigger.Items.Count + 1) + ":" + Trigger.ToString());
                comboBoxTrigger.SelectedIndex = comboBoxTrigger.Items.Count - 1;
            }
            else
            {
                // With no current trigger, the form's controls define the first one;
                // SetFromFormToTrigger appends it and selects it.
                SetFromFormToTrigger(true);
            }
            btnDeleteTrigger.Enabled = true;
        }
        /// <summary>
        /// Removes the selected trigger and rebuilds every label so the numbers stay consecutive.
        /// Example: deleting entry 2 of 3 relabels the old third trigger as "2:...". When none
        /// remain, the placeholder returns and the list, the current trigger and the delete button
        /// are turned off.
        /// </summary>
        private void btnDeleteTrigger_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (TriggerList == null)
                {
                    return;
                }

                TaskScheduler.TriggerList _tl = TriggerList;
                // The selected index is also the index in the trigger list, because labels and
                // triggers are kept in the same order.
                _tl.RemoveAt(comboBoxTrigger.SelectedIndex);
                TriggerList = _tl;
                comboBoxTrigger.Items.Clear();
                if (TriggerList.Count == 0)
                {
                    comboBoxTrigger.Items.Add("-未設定-");
                    comboBoxTrigger.Enabled = false;
                    TriggerList = null;
                    Trigger = null;
                    btnDeleteTrigger.Enabled = false;
                }
                else
                {
                    for (int i = 0; i < TriggerList.Count; i++)
                    {
                        comboBoxTrigger.Items.Add((i + 1) + ":" + TriggerList[i].ToString());
                    }
                    comboBoxTrigger.Enabled = true;
                    Trigger = TriggerList[0];
                }
                // Selecting entry 0 loads the first remaining trigger through the selection
                // handler. In the empty case Trigger is null, so only the placeholder is shown.
                comboBoxTrigger.SelectedIndex = 0;
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                MsgBox.Show(this, ex.Message);
            }
            catch (System.ArgumentException ex)
            {
                MsgBox.Show(this, ex.Message);
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
            }
        }

        private void textBoxServer_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void textBoxUserNameSQL_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void textBoxPasswordSQL_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void textBoxUserNameWin_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void textBoxPasswordWin_TextChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Reads a saved parameter string back into the controls. Example: /Method:1
        /// /TargetDir:"D:\in" /TextOut:True splits at each slash into "", "Method:1 ",
        /// "TargetDir:"D:\in" " and "TextOut:True". Each piece is trimmed and cut at its first
        /// colon, so the drive letter's colon stays in the value. The empty first piece matches no
        /// key. Keys that are missing leave their controls as they were.
        /// </summary>
        private void AnalyzeParameters(string _param)
        {
            try
            {
                if (_param == "")
                {
                    return;
                }

                string[] SepStr = _param.Split("/".ToCharArray());
                foreach (string Str in SepStr)
                {
                    string[] ParamArray = SepParam(Str.Trim());

                    switch (ParamArray[0])
                    {
                        case "Method":
                            // An empty value keeps the previous Method; text that is not a number
                            // resets it to 0.
                            if (ParamArray[1] != "")
                            {
                                if (int.TryParse(ParamArray[1], out int ParamArray1))
                                {
                                    Method = ParamArray1;
                                }
                                else
                                {
                                    Method = 0;
                                }
                            }
                            switch (Method)
                            {
                                case 0:
                                    radioButtonNon.Checked = true;
                                    break;
                                case 1:
                                    radioButtonMove.Checked = true;
                                    break;
                                case 2:
                                    radioButtonDelete.Checked = true;
                                    break;
                                default:
                                    radioButtonNon.Checked = true;
                                    break;
                            }
                            break;
                        case "TargetDir":
                            TargetDir = ParamArray[1];
                            textBoxTargetDir.Text = TargetDir;
                            break;
                        case "OutputDir":
                            OutputDir = ParamArray[1];
                            textBoxOutputDir.Text = OutputDir;
                            break;
                        case "MoveDir":
                            // The move-to folder is applied only when the move radio button is
                            // already checked, so it depends on /Method coming earlier in the
                            // string, which is the order CheckInput writes.
                            if (radioButtonMove.Checked == true)
                            {
                                MoveDir = ParamArray[1];
                                textBoxMoveDir.Text = MoveDir;
                            }
                            break;
                        case "TextOut":
                            if (ParamArray[1] != "")
                            {
                                // Convert.ToBoolean accepts True and true in any case, so both
                                // CheckInput's "True" and its lowercase "true" read back. Any
                                // other text throws, and the catch around the loop then skips
                                // every later parameter.
                                TextOut = Convert.ToBoolean(ParamArray[1]);
                            }
                            else
                            {
                                TextOut = false;
                            }
                            checkBoxText.Checked = TextOut;
                            break;
                        case "HTMLOut":
                            if (ParamArray[1] != "")
                            {
                                HTMLOut = Convert.ToBoolean(ParamArray[1]);
                            }
                            else
                            {
                                HTMLOut = false;
                            }
                            checkBoxHTML.Checked = HTMLOut;
                            break;
                        case "OutParam":
                            // All six output boxes are cleared first, so only the listed codes end
                            // up ticked.
                            checkBoxCreation.Checked = false;
                            checkBoxLastWrite.Checked = false;
                            checkBoxLastAccess.Checked = false;
                            checkBoxFileSize.Checked = false;
                            checkBoxAccessCTL.Checked = false;
                            checkBoxOwner.Checked = false;
                            string Param1 = ParamArray[1];
                            // CheckInput writes the codes back to back, for example CRLWFS. Each
                            // piece SubstringAtCount(2) returns is compared with the six
                            // two-letter codes, and a piece that matches none is ignored.
                            String[] ParamArray2 = Param1.SubstringAtCount(2);
                            for (int i = 0; i < ParamArray2.Length; i++)
                            {
                                switch (ParamArray2[i])
                                {
                                    case "CR":
                                        checkBoxCreation.Checked = true;
                                        break;
                                    case "LW":
                                        checkBoxLastWrite.Checked = true;
                                        break;
                                    case "LA":
                                        checkBoxLastAccess.Checked = true;
                                        break;
                                    case "FS":
                                        checkBoxFileSize.Checked = true;
                                        break;
                                    case "AC":
                                        checkBoxAccessCTL.Checked = true;
                                        break;
                                    case "OW":
                                        checkBoxOwner.Checked = true;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            break;
                        case "Index":
                            if (ParamArray[1] != "")
                            {
                                Index = Convert.ToBoolean(ParamArray[1]);
                            }
                            else
                            {
                                Index = false;
                            }
                            checkBoxIndex.Checked = Index;
                            break;
                        case "Quota":
                            if (ParamArray[1] != "")
                            {
                                Quota = Convert.ToBoolean(ParamArray[1]);
                            }
                            else
                            {
                                Quota = false;
                            }
                            checkBoxQuota.Checked = Quota;
                            break;
                        case "CRDate":
                            // The value is the long date text CheckInput wrote, parsed with the
                            // current culture. Unparsable text or DateTime.MaxValue leaves the
                            // creation filter untouched; a valid date turns the filter on with the
                            // absolute-date radio button.
                            if (DateTime.TryParse(ParamArray[1], out DateTime date))
                            {
                                if (date != DateTime.MaxValue)
                                {
                                    checkBoxCreationMove.Checked = true;
                                    radioButtonCreation1.Checked = true;
                                    CRDate = date;
                                    dateTimePickerCreation.Value = CRDate;
                                }
                            }
                            break;
                        case "CRDate2":
                            if (ParamArray[1] != "")
                            {
                                if (int.TryParse(ParamArray[1], out int param))
                                {
                                    CRDate2 = param;
                                }
                                else
                                {
                                    CRDate2 = -1;
                                }
                            }
                            else
                            {
                                CRDate2 = -1;
                            }
                            // Indexes 0 to 5 turn the filter on with the relative radio button and
                            // select the matching period; -1 clears that choice; any other number
                            // changes nothing.
                            switch (CRDate2)
                            {
                                case 0://1週間前
                                    checkBoxCreationMove.Checked = true;
                                    radioButtonCreation2.Checked = true;
                                    comboBoxCreation1.SelectedIndex = 0;
                                    break;
                                case 1://1ヶ月前
                                    checkBoxCreationMove.Checked = true;
                                    radioButtonCreation2.Checked = true;
                                    comboBoxCreation1.SelectedIndex = 1;
                                    break;
                                case 2://6ヶ月前
                                    checkBoxCreationMove.Checked = true;
                                    radioButtonCreation2.Checked = true;
                                    comboBoxCreation1.SelectedIndex = 2;
                                    break;
                                case 3:
                                    checkBoxCreationMove.Checked = true;
                                    radioButtonCreation2.Checked = true;
                                    comboBoxCreation1.SelectedIndex = 3;
                                    break;
                                case 4:
                                    checkBoxCreationMove.Checked = true;
                                    radioButtonCreation2.Checked = true;
                                    comboBoxCreation1.SelectedIndex = 4;
                                    break;
                                case 5:
                                    checkBoxCreationMove.Checked = true;
                                    radioButtonCreation2.Checked = true;
                                    comboBoxCreation1.SelectedIndex = 5;
                                    break;
                                case -1:
                                    radioButtonCreation2.Checked = false;
                                    comboBoxCreation1.SelectedIndex = -1;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case "CRDateComp":
                            // The comparison words map to the list order: older 0, newer 1, equal
                            // 2. Unknown words leave the list as it was.
                            switch (ParamArray[1])
                            {
                                case "older":
                                    comboBoxCreation2.SelectedIndex = 0;
                                    break;
                                case "newer":
                                    comboBoxCreation2.SelectedIndex = 1;
                                    break;
                                case "equal":
                                    comboBoxCreation2.SelectedIndex = 2;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // The last-write keys below are handled exactly like the creation keys
                        // above, with their own controls and fields.
                        case "LWDate":
                            if (DateTime.TryParse(ParamArray[1], out DateTime date2))
                            {
                                if (date2 != DateTime.MaxValue)
                                {
                                    checkBoxLastWriteMove.Checked = true;
                                    radioButtonLastWrite1.Checked = true;
                                    LWDate = date2;
                                    dateTimePickerLastWrite.Value = LWDate;
                                }
                            }
                            break;
                        case "LWDate2":
                            if (ParamArray[1] != "")
                            {
                                if (int.TryParse(ParamArray[1], out int param))
                                {
                                    LWDate2 = param;
                                }
                                else
                                {
                                    LWDate2 = -1;
                                }
                            }
                            else
                            {
                                LWDate2 = -1;
                            }
                            switch (LWDate2)
                            {
                                case 0://1週間前
                                    checkBoxLastWriteMove.Checked = true;
                                    radioButtonLastWrite2.Checked = true;
                                    comboBoxLastWrite1.SelectedIndex = 0;
                                    break;
                                case 1://1ヶ月前
                                    checkBoxLastWriteMove.Checked = true;
                                    radioButtonLastWrite2.Checked = true;
                                    comboBoxLastWrite1.SelectedIndex = 1;
                                    break;
                                case 2://6ヶ月前
                                    checkBoxLastWriteMove.Checked = true;
                                    radioButtonLastWrite2.Checked = true;
                                    comboBoxLastWrite1.SelectedIndex = 2;
                                    break;
                                case 3:
                                    checkBoxLastWriteMove.Checked = true;
                                    radioButtonLastWrite2.Checked = true;
                                    comboBoxLastWrite1.SelectedIndex = 3;
                                    break;
                                case 4:
                                    checkBoxLastWriteMove.Checked = true;
                                    radioButtonLastWrite2.Checked = true;
                                    comboBoxLastWrite1.SelectedIndex = 4;
                                    break;
                                case 5:
                                    checkBoxLastWriteMove.Checked = true;
                                    radioButtonLastWrite2.Checked = true;
                                    comboBoxLastWrite1.SelectedIndex = 5;
                                    break;
                                case -1:
                                    radioButtonLastWrite2.Checked = false;
                                    comboBoxLastWrite1.SelectedIndex = -1;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case "LWDateComp":
                            switch (ParamArray[1])
                            {
                                case "older":
                                    comboBoxLastWrite2.SelectedIndex = 0;
                                    break;
                                case "newer":
                                    comboBoxLastWrite2.SelectedIndex = 1;
                                    break;
                                case "equal":
                                    comboBoxLastWrite2.SelectedIndex = 2;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // The last-access keys are handled exactly like the creation keys as well.
                        case "LADate":
                            if (DateTime.TryParse(ParamArray[1], out DateTime date3))
                            {
                                if (date3 != DateTime.MaxValue)
                                {
                                    checkBoxLastAccessMove.Checked = true;
                                    radioButtonLastAccess1.Checked = true;
                                    LADate = date3;
                                    dateTimePickerLastAccess.Value = LADate;
                                }
                            }
                            break;
                        case "LADate2":
                            if (ParamArray[1] != "")
                            {
                                if (int.TryParse(ParamArray[1], out int param))
                                {
                                    LADate2 = param;
                                }
                                else
                                {
                                    LADate2 = -1;
                                }
                            }
                            else
                            {
                                LADate2 = -1;
                            }
                            switch (LADate2)
                            {
                                case 0://1週間前
                                    checkBoxLastAccessMove.Checked = true;
                                    radioButtonLastAccess2.Checked = true;
                                    comboBoxLastAccess1.SelectedIndex = 0;
                                    break;
                                case 1://1ヶ月前
                                    checkBoxLastAccessMove.Checked = true;
                                    radioButtonLastAccess2.Checked = true;
                                    comboBoxLastAccess1.SelectedIndex = 1;
                                    break;
                                case 2://6ヶ月前
                                    checkBoxLastAccessMove.Checked = true;
                                    radioButtonLastAccess2.Checked = true;
                                    comboBoxLastAccess1.SelectedIndex = 2;
                                    break;
                                case 3:
                                    checkBoxLastAccessMove.Checked = true;
                                    radioButtonLastAccess2.Checked = true;
                                    comboBoxLastAccess1.SelectedIndex = 3;
                                    break;
                                case 4:
                                    checkBoxLastAccessMove.Checked = true;
                                    radioButtonLastAccess2.Checked = true;
                                    comboBoxLastAccess1.SelectedIndex = 4;
                                    break;
                                case 5:
                                    checkBoxLastAccessMove.Checked = true;
                                    radioButtonLastAccess2.Checked = true;
                                    comboBoxLastAccess1.SelectedIndex = 5;
                                    break;
                                case -1:
                                    radioButtonLastAccess2.Checked = false;
                                    comboBoxLastAccess1.SelectedIndex = -1;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case "LADateComp":
                            switch (ParamArray[1])
                            {
                                case "older":
                                    comboBoxLastAccess2.SelectedIndex = 0;
                                    break;
                                case "newer":
                                    comboBoxLastAccess2.SelectedIndex = 1;
                                    break;
                                case "equal":
                                    comboBoxLastAccess2.SelectedIndex = 2;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
            }
        }
        /// <summary>
        /// Splits one "key:value" piece at its first colon: "Index:true" gives Index and true, and
        /// "TargetDir:"D:\in"" keeps the drive colon in the value. A piece with no colon, or an
        /// empty piece, gives two empty strings, which match no key.
        /// </summary>
        private string[] SepParam(string _param)
        {
            try
            {
                string[] str = new string[2];

                str[0] = "";
                str[1] = "";

                if (_param == "")
                {
                    return str;
                }
                if (_param.IndexOf(":") == -1)
                {
                    return str;
                }
                str[0] = _param.Substring(0, _param.IndexOf(":"));
                str[1] = _param.Substring(_param.IndexOf(":") + 1);
                return str;
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Saves and closes. It refuses while the placeholder shows that no trigger exists, and
        /// CheckInput must pass, which also rebuilds Task.Parameters from the controls before the
        /// save.
        /// </summary>
        private void buttonSet_Click(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxTrigger.Items.IndexOf("-未設定-") != -1)
                {
                    MsgBox.Show(this, "トリガーが設定されていません。");
                    return;
                }

                if (CheckInput() == false)
                {
                    return;
                }

                TaskScheduler.Task _Task = Task;
                Task.SetAccountInformation("", (string)null);

                _Task.Save();
                // The static task, list and trigger are cleared so the next FormSet starts without
                // this task.
                Task = null;
                TriggerList = null;
                Trigger = null;
                Close();
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
            }
        }
        /// <summary>
        /// Closes without saving. Clearing the static task, list and trigger drops the edits, which
        /// lived only in those objects.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Task = null;
                TriggerList = null;
                Trigger = null;
                Close();
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
            }
        }
        /// <summary>
        /// Same checks and save as Set, but the form stays open and the task stays loaded for
        /// further edits.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxTrigger.Items.IndexOf("-未設定-") != -1)
                {
                    MsgBox.Show(this, "トリガーが設定されていません。");
                    return;
                }

                if (CheckInput() == false)
                {
                    return;
                }

                TaskScheduler.Task _Task = Task;
                Task.SetAccountInformation("", (string)null);

                _Task.Save();
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
            }
        }
        /// <summary>
        /// Validates the folders and rebuilds Task.Parameters from the controls, in the order
        /// AnalyzeParameters depends on: method, folders, output kinds, output codes, index, quota,
        /// then the three date filters. Example result: /Method:1 /TargetDir:"D:\in"
        /// /OutputDir:"D:\out" /MoveDir:"D:\old" /TextOut:True /HTMLOut:False /OutParam:CRLW
        /// /Index:true /Quota:false.
        /// </summary>
        private bool CheckInput()
        {
            try
            {
                if (CheckInputDir() == false)
                {
                    return false;
                }

                if (CheckInputDir2() == false)
                {
                    return false;
                }

                FATaskCon.CryptoValue crypto = new FATaskCon.CryptoValue();
                // The /Method assignment replaces the whole parameter string, so each call starts
                // from scratch; everything else is appended to it.
                if (radioButtonNon.Checked == true)
                {
                    Task.Parameters = "/Method:0";
                }
                if (radioButtonMove.Checked == true)
                {
                    Task.Parameters = "/Method:1";
                }
                if (radioButtonDelete.Checked == true)
                {
                    Task.Parameters = "/Method:2";
                }
                // The folders are quoted so that paths with spaces stay in one value. The
                // TargetDir and OutputDir setters strip the quotes again on load.
                if (textBoxTargetDir.Text != "")
                {
                    Task.Parameters = Task.Parameters + " /TargetDir:\"" + textBoxTargetDir.Text + "\"";
                }
                if (textBoxOutputDir.Text != "")
                {
                    Task.Parameters = Task.Parameters + " /OutputDir:\"" + textBoxOutputDir.Text + "\"";
                }
                // The move-to folder is written whenever its box has text, even when the move
                // action is not chosen. On load it is only applied for the move action.
                if (textBoxMoveDir.Text != "")
                {
                    Task.Parameters = Task.Parameters + " /MoveDir:\"" + textBoxMoveDir.Text + "\"";
                }
                // These booleans are written with bool.ToString, as True or False, while Index and
                // Quota below are written in lowercase; Convert.ToBoolean reads both.
                Task.Parameters = Task.Parameters + " /TextOut:" + checkBoxText.Checked.ToString() + " /HTMLOut:" + checkBoxHTML.Checked.ToString();

                string param01;
                param01 = "";
                // The ticked output kinds are joined in a fixed order, CR LW LA FS AC OW, so
                // creation, file size and owner give CRFSOW. With none ticked no /OutParam is
                // written, and AnalyzeParameters then leaves the six boxes in their designer
                // state, all ticked.
                if (checkBoxCreation.Checked == true)
                {
                    param01 = "CR";
                }
                if (checkBoxLastWrite.Checked == true)
                {
                    if (param01 == "")
                    {
                        param01 = "LW";
                    }
                    else
                    {
                        param01 += "LW";
                    }
                }
                if (checkBoxLastAccess.Checked == true)
                {
                    if (param01 == "")
                    {
                        param01 = "LA";
                    }
                    else
                    {
                        param01 += "LA";
                    }
                }
                if (checkBoxFileSize.Checked == true)
                {
                    if (param01 == "")
                    {
                        param01 = "FS";
                    }
                    else
                    {
                        param01 += "FS";
                    }
                }
                if (checkBoxAccessCTL.Checked == true)
                {
                    if (param01 == "")
                    {
                        param01 = "AC";
                    }
                    else
                    {
                        param01 += "AC";
                    }
                }
                if (checkBoxOwner.Checked == true)
                {
                    if (param01 == "")
                    {
                        param01 = "OW";
                    }
                    else
                    {
                        param01 += "OW";
                    }
                }
                if (param01 != "")
                {
                    Task.Parameters = Task.Parameters + " /OutParam:" + param01;
                }

                if (checkBoxIndex.Checked == true)
                {
                    Task.Parameters = Task.Parameters + " /Index:true";
                }
                else
                {
                    Task.Parameters = Task.Parameters + " /Index:false";
                }

                if (checkBoxQuota.Checked == true)
                {
                    Task.Parameters = Task.Parameters + " /Quota:true";
                }
                else
                {
                    Task.Parameters = Task.Parameters + " /Quota:false";
                }
                // A ticked filter writes either the absolute date, as ToLongDateString text with
                // no time, or the relative period index, then the comparison word. A filter with
                // no period or no comparison chosen stops the check with a message.
                if (checkBoxCreationMove.Checked == true)
                {
                    if (radioButtonCreation1.Checked == true)
                    {
                        Task.Parameters = Task.Parameters + " /CRDate:" + dateTimePickerCreation.Value.ToLongDateString();
                    }
                    if (radioButtonCreation2.Checked == true)
                    {
                        switch (comboBoxCreation1.SelectedIndex)
                        {
                            case 0://1週間前
                                Task.Parameters = Task.Parameters + " /CRDate2:0";
                                break;
                            case 1://1ヶ月前
                                Task.Parameters = Task.Parameters + " /CRDate2:1";
                                break;
                            case 2://6ヶ月前
                                Task.Parameters = Task.Parameters + " /CRDate2:2";
                                break;
                            case 3:
                                Task.Parameters = Task.Parameters + " /CRDate2:3";
                                break;
                            case 4:
                                Task.Parameters = Task.Parameters + " /CRDate2:4";
                                break;
                            case 5:
                                Task.Parameters = Task.Parameters + " /CRDate2:5";
                                break;
                            case -1:
                                MsgBox.Show(this, "作成日時の「1週間」「1ヶ月」「6ヶ月」「1年」「3年」「5年」から選択してください。", "比較");
                                return false;
                        }
                    }
                    switch (comboBoxCreation2.SelectedIndex)
                    {
                        case 0:
                            Task.Parameters = Task.Parameters + " /CRDateComp:older";
                            break;
                        case 1:
                            Task.Parameters = Task.Parameters + " /CRDateComp:newer";
                            break;
                        case 2:
                            Task.Parameters = Task.Parameters + " /CRDateComp:equal";
                            break;
                        case -1:
                            MsgBox.Show(this, "作成日時の「より古い」「より新しい」「と同じ」から選択してください。", "比較");
                            return false;
                    }
                }
                // The last-write filter is written the same way, with the LW keys.
                if (checkBoxLastWriteMove.Checked == true)
                {
                    if (radioButtonLastWrite1.Checked == true)
                    {
                        Task.Parameters = Task.Parameters + " /LWDate:" + dateTimePickerLastWrite.Value.ToLongDateString();
                    }
                    if (radioButtonLastWrite2.Checked == true)
                    {
                        switch (comboBoxLastWrite1.SelectedIndex)
                        {
                            case 0://1週間前
                                Task.Parameters = Task.Parameters + " /LWDate2:0";
                                break;
                            case 1://1ヶ月前
                                Task.Parameters = Task.Parameters + " /LWDate2:1";
                                break;
                            case 2://6ヶ月前
                                Task.Parameters = Task.Parameters + " /LWDate2:2";
                                break;
                            case 3:
                                Task.Parameters = Task.Parameters + " /LWDate2:3";
                                break;
                            case 4:
                                Task.Parameters = Task.Parameters + " /LWDate2:4";
                                break;
                            case 5:
                                Task.Parameters = Task.Parameters + " /LWDate2:5";
                                break;
                            case -1:
                                MsgBox.Show(this, "更新日時の「1週間」「1ヶ月」「6ヶ月」「1年」「3年」「5年」から選択してください。", "比較");
                                return false;
                        }
                    }
                    switch (comboBoxLastWrite2.SelectedIndex)
                    {
                        case 0:
                            Task.Parameters = Task.Parameters + " /LWDateComp:older";
                            break;
                        case 1:
                            Task.Parameters = Task.Parameters + " /LWDateComp:newer";
                            break;
                        case 2:
                            Task.Parameters = Task.Parameters + " /LWDateComp:equal";
                            break;
                        case -1:
                            MsgBox.Show(this, "更新日時の「より古い」「より新しい」「と同じ」から選択してください。", "比較");
                            return false;
                    }
                }
                // The last-access filter is written the same way, with the LA keys.
                if (checkBoxLastAccessMove.Checked == true)
                {
                    if (radioButtonLastAccess1.Checked == true)
                    {
                        Task.Parameters = Task.Parameters + " /LADate:" + dateTimePickerLastAccess.Value.ToLongDateString();
                    }
                    if (radioButtonLastAccess2.Checked == true)
                    {
                        switch (comboBoxLastAccess1.SelectedIndex)
                        {
                            case 0://1週間前
                                Task.Parameters = Task.Parameters + " /LADate2:0";
                                break;
                            case 1://1ヶ月前
                                Task.Parameters = Task.Parameters + " /LADate2:1";
                                break;
                            case 2://6ヶ月前
                                Task.Parameters = Task.Parameters + " /LADate2:2";
                                break;
                            case 3:
                                Task.Parameters = Task.Parameters + " /LADate2:3";
                                break;
                            case 4:
                                Task.Parameters = Task.Parameters + " /LADate2:4";
                                break;
                            case 5:
                                Task.Parameters = Task.Parameters + " /LADate2:5";
                                break;
                            case -1:
                                MsgBox.Show(this, "アクセス日時の「1週間」「1ヶ月」「6ヶ月」「1年」「3年」「5年」から選択してください。", "比較");
                                return false;
                        }
                    }
                    switch (comboBoxLastAccess2.SelectedIndex)
                    {
                        case 0:
                            Task.Parameters = Task.Parameters + " /LADateComp:older";
                            break;
                        case 1:
                            Task.Parameters = Task.Parameters + " /LADateComp:newer";
                            break;
                        case 2:
                            Task.Parameters = Task.Parameters + " /LADateComp:equal";
                            break;
                        case -1:
                            MsgBox.Show(this, "アクセス日時の「より古い」「より新しい」「と同じ」から選択してください。", "比較");
                            return false;
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Checks the target folder and then the output folder, in this order: not empty, existing,
        /// no invalid path characters, not exactly C:\, and not containing the system folder paths.
        /// The match is a substring test, so "C:\Windows\Temp" is refused while "D:\Windows"
        /// passes. Each folder is stored in its property only after all of its checks pass.
        /// </summary>
        private bool CheckInputDir()
        {

            try
            {
                // 対象フォルダ
                if (textBoxTargetDir.Text == "")
                {
                    MsgBox.Show(this, "対象フォルダを指定してください。", "対象フォルダ");
                    return false;
                }
                // Directory.Exists is checked before the character test, so a path with invalid
                // characters is reported as missing.
                if (Directory.Exists(textBoxTargetDir.Text) == false)
                {
                    MsgBox.Show(this, "対象フォルダが存在しません。", "対象フォルダ");
                    return false;
                }
                if (textBoxTargetDir.Text.IndexOfAny(invalidFolderNameChars) > -1)
                {
                    MsgBox.Show(this, "対象フォルダにフォルダ名に使用できない文字が使われています。");
                    return false;
                }
                if (textBoxTargetDir.Text == "C:\\")
                {
                    MsgBox.Show(this, "「C:\\」は指定できません。");
                    return false;
                }
                if (textBoxTargetDir.Text.Contains(@"C:\Windows"))
                {
                    MsgBox.Show(this, "「C:\\Windows」は指定できません。");
                    return false;
                }
                if (textBoxTargetDir.Text.Contains(@"C:\Program Files"))
                {
                    MsgBox.Show(this, "「C:\\Program Files」は指定できません。");
                    return false;
                }
                if (textBoxTargetDir.Text.Contains(@"C:\Program Files (x86)"))
                {
                    MsgBox.Show(this, "「C:\\Program Files (x86)」は指定できません。");
                    return false;
                }
                // The target is stored before the output folder is checked, so a failing output
                // folder still leaves TargetDir updated.
                TargetDir = textBoxTargetDir.Text;

                // 出力フォルダ
                if (textBoxOutputDir.Text == "")
                {
                    MsgBox.Show(this, "出力フォルダを指定してください。", "出力フォルダ");
                    return false;
                }
                if (Directory.Exists(textBoxOutputDir.Text) == false)
                {
                    MsgBox.Show(this, "出力フォルダが存在しません。", "出力フォルダ");
                    return false;
                }
                if (textBoxOutputDir.Text.IndexOfAny(invalidFolderNameChars) > -1)
                {
                    MsgBox.Show(this, "出力フォルダにフォルダ名に使用できない文字が使われています。");
                    return false;
                }
                if (textBoxOutputDir.Text == "C:\\")
                {
                    MsgBox.Show(this, "「C:\\」は指定できません。");
                    return false;
                }
                if (textBoxOutputDir.Text.Contains(@"C:\Windows"))
                {
                    MsgBox.Show(this, "「C:\\Windows」は指定できません。");
                    return false;
                }
                if (textBoxOutputDir.Text.Contains(@"C:\Program Files"))
                {
                    MsgBox.Show(this, "「C:\\Program Files」は指定できません。");
                    return false;
                }
                if (textBoxOutputDir.Text.Contains(@"C:\Program Files (x86)"))
                {
                    MsgBox.Show(this, "「C:\\Program Files (x86)」は指定できません。");
                    return false;
                }
                OutputDir = textBoxOutputDir.Text;

                return true;
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
                return false;
            }
        }
        /// <summary>
        /// The move-to folder goes through the same checks as the other two folders, but only when
        /// the move action is chosen.
        /// </summary>
        private bool CheckInputDir2()
        {
            try
            {
                if (radioButtonMove.Checked == true)
                {
                    // 移動先フォルダ
                    if (textBoxMoveDir.Text == "")
                    {
                        MsgBox.Show(this, "移動先フォルダを指定してください。", "移動先フォルダ");
                        return false;
                    }
                    if (Directory.Exists(textBoxMoveDir.Text) == false)
                    {
                        MsgBox.Show(this, "移動先フォルダが存在しません。", "移動先フォルダ");
                        return false;
                    }
                    if (textBoxMoveDir.Text.IndexOfAny(invalidFolderNameChars) > -1)
                    {
                        MsgBox.Show(this, "移動フォルダにフォルダ名に使用できない文字が使われています。");
                        return false;
                    }
                    if (textBoxMoveDir.Text == "C:\\")
                    {
                        MsgBox.Show(this, "「C:\\」は指定できません。");
                        return false;
                    }
                    if (textBoxMoveDir.Text.Contains(@"C:\Windows"))
                    {
                        MsgBox.Show(this, "「C:\\Windows」は指定できません。");
                        return false;
                    }
                    if (textBoxMoveDir.Text.Contains(@"C:\Program Files"))
                    {
                        MsgBox.Show(this, "「C:\\Program Files」は指定できません。");
                        return false;
                    }
                    if (textBoxMoveDir.Text.Contains(@"C:\Program Files (x86)"))
                    {
                        MsgBox.Show(this, "「C:\\Program Files (x86)」は指定できません。");
                        return false;
                    }
                    MoveDir = textBoxMoveDir.Text;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Opens a folder picker rooted at the desktop. It starts at the box's path when that
        /// folder exists and at the desktop otherwise. OK copies the choice into the box and
        /// TargetDir; cancelling leaves both as they were.
        /// </summary>
        private void btnTargetDir_Click(object sender, System.EventArgs e)
        {
            try
            {
                FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();

                dlg.Description = "フォルダを指定してください。";
                dlg.RootFolder = System.Environment.SpecialFolder.Desktop;
                if (textBoxTargetDir.Text != "")
                {
                    if (System.IO.Directory.Exists(textBoxTargetDir.Text) == true)
                    {
                        dlg.SelectedPath = textBoxTargetDir.Text;
                    }
                    else
                    {
                        dlg.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    }
                }
                else
                {
                    dlg.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                }
                dlg.ShowNewFolderButton = true;
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    textBoxTargetDir.Text = dlg.SelectedPath;
                    TargetDir = textBoxTargetDir.Text;
                }
                else
                {
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
            }
        }
        /// <summary>
        /// Same folder picker for the output folder.
        /// </summary>
        private void btnOutputDir_Click(object sender, System.EventArgs e)
        {
            try
            {
                FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();

                dlg.Description = "フォルダを指定してください。";
                dlg.RootFolder = System.Environment.SpecialFolder.Desktop;
                if (textBoxOutputDir.Text != "")
                {
                    if (System.IO.Directory.Exists(textBoxOutputDir.Text) == true)
                    {
                        dlg.SelectedPath = textBoxOutputDir.Text;
                    }
                    else
                    {
                        dlg.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    }
                }
                else
                {
                    dlg.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                }
                dlg.ShowNewFolderButton = true;
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    textBoxOutputDir.Text = dlg.SelectedPath;
                    OutputDir = textBoxOutputDir.Text;
                }
                else
                {
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
            }
        }
        /// <summary>
        /// Same folder picker for the move-to folder.
        /// </summary>
        private void buttonMoveDir_Click(object sender, System.EventArgs e)
        {
            try
            {
                FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();

                dlg.Description = "フォルダを指定してください。";
                dlg.RootFolder = System.Environment.SpecialFolder.Desktop;
                if (textBoxMoveDir.Text != "")
                {
                    if (System.IO.Directory.Exists(textBoxMoveDir.Text) == true)
                    {
                        dlg.SelectedPath = textBoxMoveDir.Text;
                    }
                    else
                    {
                        dlg.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    }
                }
                else
                {
                    dlg.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                }
                dlg.ShowNewFolderButton = true;
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    textBoxMoveDir.Text = dlg.SelectedPath;
                    MoveDir = textBoxMoveDir.Text;
                }
                else
                {
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
            }
        }
        /// <summary>
        /// Runs the file scan now with the form's settings. CheckInput runs first, so it also
        /// rewrites Task.Parameters and rejects filters that have no period or comparison chosen.
        /// Relative periods are turned into dates here from today, for example AddMonths(-6) for
        /// index 2, while the saved parameters keep only the index. On success the label reads
        /// finished; on an exception the message is shown and the label keeps its running text.
        /// </summary>
        private void buttonExecute_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CheckInput() == false)
                {
                    return;
                }

                // The buttons are disabled while Execute runs on the UI thread, and they are
                // turned back on when it returns or throws.
                labelProgress.Text = "実行中です......";
                buttonExecute.Enabled = false;
                buttonSet.Enabled = false;
                buttonCancel.Enabled = false;
                buttonApply.Enabled = false;

                FATaskCon.GetFiles filesRC = new FATaskCon.GetFiles();
                filesRC.TargetDir = textBoxTargetDir.Text;
                filesRC.OutputDir = textBoxOutputDir.Text;
                filesRC.MoveDir = textBoxMoveDir.Text;

                filesRC.TextOut = checkBoxText.Checked;
                filesRC.HTMLOut = checkBoxHTML.Checked;
                filesRC.Creation = checkBoxCreation.Checked;
                filesRC.LastWrite = checkBoxLastWrite.Checked;
                filesRC.LastAccess = checkBoxLastAccess.Checked;
                filesRC.FileSize = checkBoxFileSize.Checked;
                filesRC.AccessCTL = checkBoxAccessCTL.Checked;
                filesRC.Owner = checkBoxOwner.Checked;
                filesRC.Index = checkBoxIndex.Checked;
                filesRC.OutputDir = textBoxOutputDir.Text;

                // The action number follows the same 0, 1, 2 coding as the /Method parameter.
                if (radioButtonNon.Checked == true)
                {
                    filesRC.Method = 0;
                }
                if (radioButtonMove.Checked == true)
                {
                    filesRC.Method = 1;
                }
                if (radioButtonDelete.Checked == true)
                {
                    filesRC.Method = 2;
                }

                filesRC.CreationMove = checkBoxCreationMove.Checked;
                if (filesRC.CreationMove == true)
                {
                    if (radioButtonCreation1.Checked == true)
                    {
                        filesRC.CRDate = dateTimePickerCreation.Value;
                    }
                    if (radioButtonCreation2.Checked == true)
                    {
                        int i = comboBoxCreation1.SelectedIndex;
                        switch (i)
                        {
                            case 0://1週間前
                                filesRC.CRDate = DateTime.Today.AddDays(-7);
                                break;
                            case 1://1ヶ月前
                                filesRC.CRDate = DateTime.Today.AddMonths(-1);
                                break;
                            case 2://6ヶ月前
                                filesRC.CRDate = DateTime.Today.AddMonths(-6);
                                break;
                            case 3://1年前
                                filesRC.CRDate = DateTime.Today.AddYears(-1);
                                break;
                            case 4://3年前
                                filesRC.CRDate = DateTime.Today.AddYears(-3);
                                break;
                            case 5://5年前
                                filesRC.CRDate = DateTime.Today.AddYears(-5);
                                break;
                        }
                    }
                    // The comparison is passed as the raw list index: 0 older, 1 newer, 2 equal.
                    filesRC.CRDateCompIdx = comboBoxCreation2.SelectedIndex;
                }
                filesRC.LastWriteMove = checkBoxLastWriteMove.Checked;
                if (filesRC.LastWriteMove == true)
                {
                    if (radioButtonLastWrite1.Checked == true)
                    {
                        filesRC.LWDate = dateTimePickerLastWrite.Value;
                    }
                    if (radioButtonLastWrite2.Checked == true)
                    {
                        int i = comboBoxLastWrite1.SelectedIndex;
                        switch (i)
                        {
                            case 0://1週間前
                                filesRC.LWDate = DateTime.Today.AddDays(-7);
                                break;
                            case 1://1ヶ月前
                                filesRC.LWDate = DateTime.Today.AddMonths(-1);
                                break;
                            case 2://6ヶ月前
                                filesRC.LWDate = DateTime.Today.AddMonths(-6);
                                break;
                            case 3://1年前
                                filesRC.LWDate = DateTime.Today.AddYears(-1);
                                break;
                            case 4://3年前
                                filesRC.LWDate = DateTime.Today.AddYears(-3);
                                break;
                            case 5://5年前
                                filesRC.LWDate = DateTime.Today.AddYears(-5);
                                break;
                        }
                    }
                    filesRC.LWDateCompIdx = comboBoxLastWrite2.SelectedIndex;
                }
                filesRC.LastAccessMove = checkBoxLastAccessMove.Checked;
                if (filesRC.LastAccessMove == true)
                {
                    if (radioButtonLastAccess1.Checked == true)
                    {
                        filesRC.LADate = dateTimePickerLastAccess.Value;
                    }
                    if (radioButtonLastAccess2.Checked == true)
                    {
                        int i = comboBoxLastAccess1.SelectedIndex;
                        switch (i)
                        {
                            case 0://1週間前
                                filesRC.LADate = DateTime.Today.AddDays(-7);
                                break;
                            case 1://1ヶ月前
                                filesRC.LADate = DateTime.Today.AddMonths(-1);
                                break;
                            case 2://6ヶ月前
                                filesRC.LADate = DateTime.Today.AddMonths(-6);
                                break;
                            case 3://1年前
                                filesRC.LADate = DateTime.Today.AddYears(-1);
                                break;
                            case 4://3年前
                                filesRC.LADate = DateTime.Today.AddYears(-3);
                                break;
                            case 5://5年前
                                filesRC.LADate = DateTime.Today.AddYears(-5);
                                break;
                        }
                    }
                    filesRC.LADateCompIdx = comboBoxLastAccess2.SelectedIndex;
                }
                filesRC.Quota = checkBoxQuota.Checked;
                filesRC.Execute();

                labelProgress.Text = "終了しました。";
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message);
            }
            finally
            {
                buttonExecute.Enabled = true;
                buttonSet.Enabled = true;
                buttonCancel.Enabled = true;
                buttonApply.Enabled = true;
            }
        }
        private void bgWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)sender;

                string result = "";
                result = "成功しました。";

                e.Result = result;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        private void bgWorker_ProgressChanged(object sender,System.ComponentModel.ProgressChangedEventArgs e)
        {
        }
        private void bgWorker_RunWorkerCompleted(object sender,System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            labelProgress.Text = "";
            MsgBox.Show(this, e.Result.ToString());
            buttonExecute.Enabled = true;
            buttonSet.Enabled = true;
            buttonCancel.Enabled = true;
            buttonApply.Enabled = true;
        }
        /// <summary>
        /// Shows the folder panel when this radio button is checked and the filter panel otherwise.
        /// Checking the other radio button in the pair unchecks this one, so this single handler
        /// covers both directions.
        /// </summary>
        private void radioButtonDir_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDir.Checked == false)
            {
                groupBoxTarget.Visible = false;
                groupBoxDetail.Visible = true;
            }
            else
            {
                groupBoxTarget.Visible = true;
                groupBoxDetail.Visible = false;
            }
        }
        private void radioButtonDetail_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Output only: both the move-to folder group and the empty-folder delete group are hidden
        /// and disabled.
        /// </summary>
        private void radioButtonNon_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNon.Checked == true)
            {
                groupBoxMoveDir.Enabled = false;
                groupBoxMoveDir.Visible = false;
                groupBoxDeleteNullDir.Enabled = false;
                groupBoxDeleteNullDir.Visible = false;
            }
        }
        /// <summary>
        /// Move: the move-to folder group is shown in the place both groups share, and the delete
        /// group is hidden.
        /// </summary>
        private void radioButtonMove_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonMove.Checked == true)
            {
                groupBoxMoveDir.Enabled = true;
                groupBoxMoveDir.Visible = true;
                groupBoxDeleteNullDir.Enabled = false;
                groupBoxDeleteNullDir.Visible = false;
            }
        }
        /// <summary>
        /// Delete: the empty-folder delete group is shown in that shared place, and the move-to
        /// group is hidden.
        /// </summary>
        private void radioButtonDelete_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDelete.Checked == true)
            {
                groupBoxMoveDir.Enabled = false;
                groupBoxMoveDir.Visible = false;
                groupBoxDeleteNullDir.Enabled = true;
                groupBoxDeleteNullDir.Visible = true;
            }
        }

        /// <summary>
        /// Enables or disables all of the creation filter's controls together. CheckInput and
        /// Execute read them only when this box is ticked.
        /// </summary>
        private void checkBoxCreationMove_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCreationMove.Checked == true)
            {
                dateTimePickerCreation.Enabled = true;
                comboBoxCreation1.Enabled = true;
                comboBoxCreation2.Enabled = true;
                radioButtonCreation1.Enabled = true;
                radioButtonCreation2.Enabled = true;
            }
            else
            {
                dateTimePickerCreation.Enabled = false;
                comboBoxCreation1.Enabled = false;
                comboBoxCreation2.Enabled = false;
                radioButtonCreation1.Enabled = false;
                radioButtonCreation2.Enabled = false;
            }
        }

        /// <summary>
        /// Same switch for the last-write filter's controls.
        /// </summary>
        private void checkBoxLastWriteMove_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxLastWriteMove.Checked == true)
            {
                dateTimePickerLastWrite.Enabled = true;
                comboBoxLastWrite1.Enabled = true;
                comboBoxLastWrite2.Enabled = true;
                radioButtonLastWrite1.Enabled = true;
                radioButtonLastWrite2.Enabled = true;
            }
            else
            {
                dateTimePickerLastWrite.Enabled = false;
                comboBoxLastWrite1.Enabled = false;
                comboBoxLastWrite2.Enabled = false;
                radioButtonLastWrite1.Enabled = false;
                radioButtonLastWrite2.Enabled = false;
            }
        }

        /// <summary>
        /// Same switch for the last-access filter's controls.
        /// </summary>
        private void checkBoxLastAccessMove_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxLastAccessMove.Checked == true)
            {
                dateTimePickerLastAccess.Enabled = true;
                comboBoxLastAccess1.Enabled = true;
                comboBoxLastAccess2.Enabled = true;
                radioButtonLastAccess1.Enabled = true;
                radioButtonLastAccess2.Enabled = true;
            }
            else
            {
                dateTimePickerLastAccess.Enabled = false;
                comboBoxLastAccess1.Enabled = false;
                comboBoxLastAccess2.Enabled = false;
                radioButtonLastAccess1.Enabled = false;
                radioButtonLastAccess2.Enabled = false;
            }
        }

        private void radioButtonCreation1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioButtonLastWrite1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioButtonLastAccess1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// カラのフォルダを削除する。
        /// </summary>
        private void buttonDeleteNullDir_Click(object sender, EventArgs e)
        {
            try
            {
                // Answering No ends here. Any other result goes on to the checks below.
                DialogResult dr = MsgBox.Show(this, "フォルダがカラなら削除します。", "カラのフォルダの削除", MessageBoxButtons.YesNo);
                if (dr == DialogResult.No)
                {
                    return;
                }

                // Both the target and the output folder must pass, because CheckInputDir checks
                // and stores both, even though only the target is passed on below.
                if (CheckInputDir() == false)
                {
                    return;
                }

                labelProgress.Text = "カラのフォルダを削除します。";
                FATaskCon.GetFiles files = new FATaskCon.GetFiles();
                files.OutputDir = OutputDir;
                files.TargetDir = TargetDir;

                // Runs on the UI thread with the target folder that CheckInputDir just stored, and
                // the label shows finished when the call returns without an exception.
                files.DeleteNullDir(files.TargetDir);
                labelProgress.Text = "終了しました。";
            }
            catch (System.Exception ex)
            {
                MsgBox.Show(this, ex.Message, "エラー");
            }
        }
    }
}
