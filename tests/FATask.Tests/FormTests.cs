/*
 * Drives the task window and the settings window by calling their private event handlers through
 * reflection. The tests then check what was saved as a scheduled task, what the saved command
 * produces when it runs, and which message boxes appeared. Each test gets fresh temporary folders,
 * a task store under them through TASKSCHEDULER_DIR, and a Dialogs instance that answers and
 * records every message box. Open resets FormSet's static task state before each window. Fill sets
 * the folders and turns off the options these runs do not use.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TaskScheduler;
using Xunit;
using WinFormsTimer = System.Windows.Forms.Timer;

namespace FATask.Tests
{
    /// <summary>
    /// Answers every message box with Yes while it is open and keeps its text, so that a test
    /// that meets one neither waits for a click nor misses it.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks only while a message loop runs on its thread. A modal
        /// message box provides one, so the handler runs while the box waits for an answer.
        /// </summary>
        private readonly WinFormsTimer timer = new WinFormsTimer { Interval = 100 };
        public readonly List<string> Seen = new List<string>();

        public Dialogs()
        {
            timer.Tick += (s, e) =>
            {
                // The open forms are copied to a list first, because answering a box closes it and
                // so changes Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The text comes from the box's private msgbox_text field. The assertions on
                    // Seen compare against these strings in the order the boxes appeared.
                    Seen.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    // Setting DialogResult on a modal form closes it, so the code that showed the
                    // box gets Yes and carries on.
                    f.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
        }

        public void Dispose() => timer.Dispose();
    }

    /// <summary>FormSet and FormEnv driven through their own handlers, under Xvfb.</summary>
    public class FormTests : IDisposable
    {
        private readonly TempDirs d = new TempDirs();
        /// <summary>
        /// xUnit builds a new instance for each test, so Seen starts empty in every test.
        /// Assert.Empty(dialogs.Seen) therefore means that test showed no box.
        /// </summary>
        private readonly Dialogs dialogs = new Dialogs();
        private readonly string tasks;

        public FormTests()
        {
            // As FATask's Program does, so that FormSet's dates are those FATaskCon parses.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP", false);
            // The tasks folder is not created here. SaveRefusesMistakesWithAMessage relies on it
            // staying absent when no save succeeds.
            tasks = Path.Combine(d.Root, "tasks");
            Environment.SetEnvironmentVariable("TASKSCHEDULER_DIR", tasks);
        }

        public void Dispose()
        {
            // Disposing the timer ends the answering of message boxes for this test.
            dialogs.Dispose();
            Environment.SetEnvironmentVariable("TASKSCHEDULER_DIR", null);
            d.Dispose();
        }

        /// <summary>
        /// A wrong field name makes GetField return null, so the test fails here with a
        /// NullReferenceException rather than an assertion message. A field of another type fails
        /// the cast.
        /// </summary>
        private static T Get<T>(object form, string field) =>
            (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Handlers are called directly with a null sender, so they run synchronously on the test
        /// thread. An exception inside one reaches the test wrapped in a TargetInvocationException.
        /// </summary>
        private static void Click(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        /// <summary>A window as Program starts it: a new task, or the saved task of that name.</summary>
        private static FormSet Open(string taskName = "")
        {
            // The task, its triggers and TriggerEnable are static in FormSet; a new window starts clean.
            foreach (string name in new[] { "_Task", "_Trigger", "_TriggerList" })
                typeof(FormSet).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // TriggerEnable goes back to true, unlike the three fields above, which are cleared to
            // null.
            typeof(FormSet).GetField("_TriggerEnable", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
            var form = new FormSet();
            // TaskName must be set before TaskToForm, which loads the task of that name. An empty
            // name gives a new task whose proposed name is FATask, or FATask1 once FATask exists.
            form.TaskName = taskName;
            form.TaskToForm();
            return form;
        }

        /// <summary>The folders of the test, output to text and HTML, no owner, rights or quota.</summary>
        private void Fill(FormSet form)
        {
            // Paths are given with backslashes because these strings go unchanged into the saved
            // command line.
            Get<TextBox>(form, "textBoxTargetDir").Text = TempDirs.Win(d.In);
            Get<TextBox>(form, "textBoxOutputDir").Text = TempDirs.Win(d.Out);
            Get<TextBox>(form, "textBoxMoveDir").Text = TempDirs.Win(d.Move);
            // All three options are unchecked. ExecuteWritesTheReportsAtOnce shows that a run with
            // the owner option on fails here.
            Get<CheckBox>(form, "checkBoxAccessCTL").Checked = false;
            Get<CheckBox>(form, "checkBoxOwner").Checked = false;
            Get<CheckBox>(form, "checkBoxQuota").Checked = false;
        }

        /// <summary>
        /// Each item reads "n:" followed by the trigger's text, numbered from 1, as the expected
        /// list in the second test shows.
        /// </summary>
        private string[] TriggerItems(FormSet form) =>
            Get<ComboBox>(form, "comboBoxTrigger").Items.Cast<object>().Select(o => o.ToString()).ToArray();

        [Fact]
        public void NewTaskIsSavedWithItsParametersOpenedAgainAndRunsAsTheScheduledCommand()
        {
            // old.txt gets a write time before the cut-off set below, and new.txt keeps the
            // current time, so only old.txt counts as older.
            string old = d.File("old.txt", "old");
            File.SetLastWriteTime(old, new DateTime(2019, 6, 1));
            d.File("new.txt", "new");
            FormSet form = Open();
            Assert.Equal("FATask", Get<TextBox>(form, "textBoxTaskName").Text);
            // The Apply button must lie inside the client area, so the layout leaves it reachable.
            Assert.InRange(Get<Button>(form, "buttonApply").Bottom, 0, form.ClientSize.Height);
            Fill(form);
            Get<CheckBox>(form, "checkBoxLastWriteMove").Checked = true;
            Get<DateTimePicker>(form, "dateTimePickerLastWrite").Value = new DateTime(2020, 1, 1);
            // Index 0 of comboBoxLastWrite2 becomes /LWDateComp:older in the saved parameters.
            Get<ComboBox>(form, "comboBoxLastWrite2").SelectedIndex = 0;

            // Apply saves the task, and Cancel then closes the window.
            Click(form, "buttonApply_Click");
            Click(form, "buttonCancel_Click");

            TaskScheduler.Task task = new ScheduledTasks().OpenTask("FATask");
            // The date is in the ja-JP long form set in the constructor. /Method:0 and the single
            // RunOnTime trigger come from the new window's defaults, since the test leaves them
            // alone.
            Assert.Equal("/Method:0 /TargetDir:\"" + TempDirs.Win(d.In) + "\" /OutputDir:\"" + TempDirs.Win(d.Out) + "\" /MoveDir:\"" + TempDirs.Win(d.Move) +
                "\" /TextOut:True /HTMLOut:True /OutParam:CRLWLAFS /Index:true /Quota:false /LWDate:2020年1月1日 /LWDateComp:older", task.Parameters);
            Assert.EndsWith("FATaskCon.exe", task.ApplicationName);
            Assert.Equal(1, task.Triggers.Count);
            Assert.Equal(TriggerType.RunOnTime, task.Triggers[0].Type);
            // With FATask now saved, a new window proposes FATask1 instead.
            Assert.Equal("FATask1", Get<TextBox>(Open(), "textBoxTaskName").Text);

            FormSet opened = Open("FATask");
            Assert.Equal(TempDirs.Win(d.In), Get<TextBox>(opened, "textBoxTargetDir").Text);
            Assert.Equal(TempDirs.Win(d.Out), Get<TextBox>(opened, "textBoxOutputDir").Text);
            Assert.False(Get<CheckBox>(opened, "checkBoxOwner").Checked);
            Assert.False(Get<CheckBox>(opened, "checkBoxQuota").Checked);
            Assert.True(Get<CheckBox>(opened, "checkBoxIndex").Checked);
            Assert.True(Get<CheckBox>(opened, "checkBoxLastWriteMove").Checked);
            Assert.Equal(new DateTime(2020, 1, 1), Get<DateTimePicker>(opened, "dateTimePickerLastWrite").Value.Date);
            Assert.Equal(0, Get<ComboBox>(opened, "comboBoxLastWrite2").SelectedIndex);
            Assert.Single(TriggerItems(opened));

            // The saved command, run as Task Scheduler runs it.
            using (new RegistryValues())
                Con.Run(task.Parameters);
            // Only the first column of each CSV line is compared. That column holds the quoted
            // path of old.txt alone, so new.txt was left out by the write-time rule.
            Assert.Equal(new[] { "\"" + old + "\"" }, d.Report(".csv").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split(',')[0]));
            Assert.True(File.Exists(Path.Combine(d.Out, "index.htm")));
            Assert.Empty(dialogs.Seen);
        }

        [Fact]
        public void WeeklyAndMonthlyTriggersSurviveSaveAndOpen()
        {
            FormSet form = Open();
            Fill(form);
            // Method index 2 gives a Weekly trigger, as the saved type shows. Of the seven day
            // boxes, only Monday and Friday stay checked.
            Get<ComboBox>(form, "comboBoxMethod").SelectedIndex = 2;
            foreach (string day in new[] { "Sunday", "Tuesday", "Wednesday", "Thursday", "Saturday" })
                Get<CheckBox>(form, "checkBox" + day).Checked = false;
            Get<NumericUpDown>(form, "numericUpDownWeekly").Value = 2;
            // This sets the start time's minutes to zero, checked below through StartTime.Minutes.
            Click(form, "btnMinutesTo00_Click");
            // Creating a trigger makes the new one the one being edited. The monthly settings that
            // follow therefore go to the second trigger, while the first stays weekly.
            Click(form, "btnCreateTrigger_Click");
            Get<ComboBox>(form, "comboBoxMethod").SelectedIndex = 3;
            Get<NumericUpDown>(form, "numericUpDownMonthly").Value = 15;
            // 実行する月の選択: March and October checked in FormMonths, then OK.
            var timer = new WinFormsTimer { Interval = 100 };
            // The month dialog is modal, so this timer works it from inside its message loop.
            // Ticks before the dialog appears return early. The first tick that finds it stops the
            // timer, checks boxes 2 and 9 of the zero-based month array and presses OK, which lets
            // the Click below return.
            timer.Tick += (s, e) =>
            {
                FormMonths months = Application.OpenForms.OfType<FormMonths>().FirstOrDefault();
                if (months == null) return;
                timer.Stop();
                CheckBox[] boxes = Get<CheckBox[]>(months, "checkBoxMonths");
                boxes[2].Checked = true;
                boxes[9].Checked = true;
                Click(months, "buttonOK_Click");
            };
            timer.Start();
            Click(form, "buttonMonthlySelect_Click");
            timer.Dispose();
            // buttonSet_Click saves the task with both triggers.
            Click(form, "buttonSet_Click");

            TaskScheduler.Task task = new ScheduledTasks().OpenTask("FATask");
            Assert.Equal(2, task.Triggers.Count);
            Trigger weekly = task.Triggers[0], monthly = task.Triggers[1];
            Assert.Equal(TriggerType.Weekly, weekly.Type);
            Assert.Equal((short)(DaysOfTheWeek.Monday | DaysOfTheWeek.Friday), weekly.Data.weekly.DaysOfTheWeek);
            Assert.Equal(0, weekly.StartTime.Minutes);
            Assert.Equal(2, weekly.Data.weekly.WeeksInterval);
            Assert.Equal(TriggerType.MonthlyDate, monthly.Type);
            // Days of the month are bits starting with day 1 at bit 0, so day 15 is 1u << 14.
            Assert.Equal(1u << 14, monthly.Data.monthlyDate.Days);
            Assert.Equal((short)(MonthsOfTheYear.March | MonthsOfTheYear.October), monthly.Data.monthlyDate.Months);

            FormSet opened = Open("FATask");
            Assert.Equal(new[] { "1:" + weekly, "2:" + monthly }, TriggerItems(opened));
            Assert.Equal(2, Get<ComboBox>(opened, "comboBoxMethod").SelectedIndex);
            // Only the saved days are ticked, and loading them wrote nothing back into the trigger.
            string[] days = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
            Assert.Equal(new[] { "Monday", "Friday" }, days.Where(day => Get<CheckBox>(opened, "checkBox" + day).Checked));
            // The loaded trigger's text matches the saved one, which shows that ticking the day
            // boxes on load did not rewrite it.
            Assert.Equal(weekly.ToString(), opened.Task.Triggers[0].ToString());
            // Selecting the second item loads the monthly trigger into the controls: method 3, day
            // 15, and March and October in MOY.
            Get<ComboBox>(opened, "comboBoxTrigger").SelectedIndex = 1;
            Assert.Equal(3, Get<ComboBox>(opened, "comboBoxMethod").SelectedIndex);
            Assert.Equal(15, Get<NumericUpDown>(opened, "numericUpDownMonthly").Value);
            Assert.Equal(MonthsOfTheYear.March | MonthsOfTheYear.October, opened.MOY);

            Get<ComboBox>(opened, "comboBoxTrigger").SelectedIndex = 0;
            // Friday is the only day unchecked, so saving the opened task stores Monday alone.
            Get<CheckBox>(opened, "checkBoxFriday").Checked = false;
            Click(opened, "buttonSet_Click");
            Assert.Equal((short)DaysOfTheWeek.Monday, new ScheduledTasks().OpenTask("FATask").Triggers[0].Data.weekly.DaysOfTheWeek);
            Assert.Empty(dialogs.Seen);
        }

        [Fact]
        public void NewTriggerCopiesTheSelectedOneAndDeleteRenumbersTheList()
        {
            FormSet form = Open();
            // Two creations after the window's one trigger give three triggers.
            Get<ComboBox>(form, "comboBoxMethod").SelectedIndex = 1;
            Click(form, "btnCreateTrigger_Click");
            Click(form, "btnCreateTrigger_Click");
            string[] items = TriggerItems(form);
            Assert.Equal(3, form.Task.Triggers.Count);
            // Substring(2) drops the "n:" prefix, which works while numbers have one digit. The
            // third trigger copies the second, itself a copy of the first, so their texts match.
            Assert.Equal(items[0].Substring(2), items[2].Substring(2));
            Assert.StartsWith("3:", items[2]);

            Get<ComboBox>(form, "comboBoxTrigger").SelectedIndex = 0;
            // Deleting the first trigger renumbers the rest from 1 rather than leaving 2 and 3.
            Click(form, "btnDeleteTrigger_Click");
            Assert.Equal(2, form.Task.Triggers.Count);
            Assert.Equal(new[] { "1:", "2:" }, TriggerItems(form).Select(i => i.Substring(0, 2)));
            Assert.Empty(dialogs.Seen);
        }

        [Fact]
        public void SaveRefusesMistakesWithAMessage()
        {
            // Each step fixes the previous mistake so that the next check is reached. Each refusal
            // shows one box, and the three texts are asserted below in this order.
            FormSet form = Open();
            Fill(form);
            Get<TextBox>(form, "textBoxTargetDir").Text = TempDirs.Win(Path.Combine(d.Root, "missing"));
            Click(form, "buttonApply_Click");
            Get<TextBox>(form, "textBoxTargetDir").Text = TempDirs.Win(d.In);
            Get<CheckBox>(form, "checkBoxCreationMove").Checked = true;
            Click(form, "buttonApply_Click");
            Get<CheckBox>(form, "checkBoxCreationMove").Checked = false;
            // Deleting the only trigger leaves none, which buttonSet_Click refuses.
            Click(form, "btnDeleteTrigger_Click");
            Click(form, "buttonSet_Click");

            Assert.Equal(new[]
            {
                "対象フォルダが存在しません。",
                "作成日時の「より古い」「より新しい」「と同じ」から選択してください。",
                "トリガーが設定されていません。",
            }, dialogs.Seen);
            // No refusal saved anything, so the task folder set through TASKSCHEDULER_DIR was
            // never created.
            Assert.False(Directory.Exists(tasks));
        }

        [Fact]
        public void ExecuteWritesTheReportsAtOnce()
        {
            string a = d.File("a.txt", "hello");
            FormSet form = Open();
            Fill(form);

            // buttonExecute_Click runs the scan in the window itself, with RegistryValues setting
            // the comma-separated CSV defaults for its duration.
            using (new RegistryValues())
                Click(form, "buttonExecute_Click");

            Assert.Equal("終了しました。", Get<Label>(form, "labelProgress").Text);
            Assert.StartsWith("\"" + a + "\",", d.Report(".csv"));
            // The HTML report is the single .htm file other than index.htm.
            Assert.Contains("<td>" + a + "</td>", File.ReadAllText(Directory.GetFiles(d.Out, "*.htm").Single(f => !f.EndsWith("index.htm"))));
            Assert.Empty(dialogs.Seen);

            // A run that fails (所有者 reads Windows file security) shows its error and gives the buttons back.
            Get<CheckBox>(form, "checkBoxOwner").Checked = true;
            using (new RegistryValues())
                Click(form, "buttonExecute_Click");
            // The failed run must show exactly one box, and all four buttons must be enabled
            // afterwards.
            Assert.Single(dialogs.Seen);
            Assert.All(new[] { "buttonExecute", "buttonSet", "buttonCancel", "buttonApply" }, b => Assert.True(Get<Button>(form, b).Enabled, b));
        }

        [Fact]
        public void EnvSettingsAreWhatGetFilesReads()
        {
            using (var registry = new RegistryValues())
            {
                string a = d.File("a.txt", "hello");
                var env = new FormEnv();
                // Both radio buttons are set before OK writes them to the registry. RegistryValues
                // puts the old values back at the end.
                Get<RadioButton>(env, "radioButtonTab").Checked = true;
                Get<RadioButton>(env, "radioButtonTSV").Checked = true;
                Click(env, "buttonOK_Click");

                Assert.Equal("Tab", registry.Get("Sep_Type"));
                Assert.Equal("TSV", registry.Get("Ext"));
                var files = new FATaskCon.GetFiles { TargetDir = d.In, OutputDir = d.Out, HTMLOut = false, Quota = false, Index = false, AccessCTL = false, Owner = false, Creation = false, LastWrite = false, LastAccess = false };
                files.Execute();
                // With every optional column off, the TSV line is the path, a tab and the size of
                // "hello", which is 5 bytes.
                Assert.Equal(a + "\t5", d.Report(".tsv").Trim());
            }
        }

        [Fact]
        public void DeleteEmptyFoldersKeepsFullOnesAndTheOutputFolder()
        {
            // The output folder lies inside the target folder and is itself empty, yet it must
            // survive. The empty folder holds only an empty inner folder, so both go.
            string output = Path.Combine(d.In, "out");
            Directory.CreateDirectory(output);
            Directory.CreateDirectory(Path.Combine(d.In, "empty", "inner"));
            d.File(Path.Combine("full", "x.txt"));
            FormSet form = Open();
            Get<TextBox>(form, "textBoxTargetDir").Text = TempDirs.Win(d.In);
            Get<TextBox>(form, "textBoxOutputDir").Text = TempDirs.Win(output);

            using (new RegistryValues())
                Click(form, "buttonDeleteNullDir_Click");

            // The one box is the confirmation, which Dialogs answers with Yes so that the deletion
            // goes ahead.
            Assert.Equal(new[] { "フォルダがカラなら削除します。" }, dialogs.Seen);
            Assert.False(Directory.Exists(Path.Combine(d.In, "empty")));
            Assert.True(Directory.Exists(Path.Combine(d.In, "full")));
            Assert.True(Directory.Exists(output));
        }
    }
}
