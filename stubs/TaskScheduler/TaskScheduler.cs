// Stand-in for the Windows Task Scheduler and the TaskScheduler library that FATask's FormSet
// uses to save its work as a scheduled task. The Task Scheduler service is a Windows host
// service; this stand-in has only the members that FormSet and Tasks call. Save() writes a task
// as the text file <name>.job (its properties and one line a trigger) in the folder named by the
// environment variable TASKSCHEDULER_DIR, else in TaskScheduler under the user's application
// data folder, and OpenTask reads it back. It runs no task: that is the Windows service's part.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace TaskScheduler
{
    [Flags]
    public enum DaysOfTheWeek : short
    {
        Sunday = 0x1,
        Monday = 0x2,
        Tuesday = 0x4,
        Wednesday = 0x8,
        Thursday = 0x10,
        Friday = 0x20,
        Saturday = 0x40,
    }

    [Flags]
    public enum MonthsOfTheYear : short
    {
        January = 0x1,
        February = 0x2,
        March = 0x4,
        April = 0x8,
        May = 0x10,
        June = 0x20,
        July = 0x40,
        August = 0x80,
        September = 0x100,
        October = 0x200,
        November = 0x400,
        December = 0x800,
    }

    public enum WhichWeek : short
    {
        FirstWeek = 1,
        SecondWeek = 2,
        ThirdWeek = 3,
        FourthWeek = 4,
        LastWeek = 5,
    }

    [Flags]
    public enum TaskFlags
    {
        SystemRequired = 0x1000,
    }

    public enum TriggerType
    {
        RunOnTime = 0,
        Daily = 1,
        Weekly = 2,
        MonthlyDate = 3,
        MonthlyDOW = 4,
        Event,
        Session_State_Change,
        Time,
    }

    public struct DailyData { public short DaysInterval; }

    public struct WeeklyData { public short WeeksInterval; public short DaysOfTheWeek; }

    /// <summary>Days is a bit mask: day d is bit d - 1.</summary>
    public struct MonthlyDateData { public uint Days; public short Months; }

    public struct MonthlyDOWData { public short WhichWeek; public short DaysOfTheWeek; public short Months; }

    /// <summary>The numbers of a trigger's schedule; only the part of its Type is set.</summary>
    public struct TriggerData
    {
        public DailyData daily;
        public WeeklyData weekly;
        public MonthlyDateData monthlyDate;
        public MonthlyDOWData monthlyDOW;
    }

    public abstract class Trigger : ICloneable
    {
        private const short AllMonths = 0xFFF;
        private static readonly string[] DayNames = { "日", "月", "火", "水", "木", "金", "土" };
        private DateTime beginDate = DateTime.Today;
        protected TriggerData data;

        protected Trigger(TriggerType type, short hour, short minute)
        {
            Type = type;
            StartTime = new TimeSpan(hour, minute, 0);
        }

        public TriggerType Type { get; }

        public TriggerData Data => data;

        /// <summary>The first day of the schedule; the time of day is kept apart in StartTime.</summary>
        public DateTime BeginDate
        {
            get { return beginDate; }
            set { beginDate = value.Date; }
        }

        public TimeSpan StartTime { get; set; }

        public object Clone() => MemberwiseClone();

        protected static short MonthsOrAll(MonthsOfTheYear months) => months == 0 ? AllMonths : (short)months;

        /// <summary>The names of the set bits of mask, joined with ",".</summary>
        private static string Names(long mask, Func<int, string> name) =>
            string.Join(",", Enumerable.Range(0, 32).Where(i => (mask & (1L << i)) != 0).Select(name));

        protected static string Days(short mask) => Names(mask, i => DayNames[i]) + "曜日";

        protected static string Months(short mask) => mask == AllMonths ? "毎月" : Names(mask, i => (i + 1) + "月");

        protected string At => StartTime.ToString(@"hh\:mm") + " に実行、開始日 " + BeginDate.ToString("yyyy/MM/dd");

        /// <summary>The schedule's own values after Type, date and time in the .job line.</summary>
        protected abstract string Values();

        internal string ToLine() =>
            Type + " " + BeginDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " " + StartTime.ToString(@"hh\:mm") + Values();

        internal static Trigger Parse(string line)
        {
            string[] part = line.Split(' ');
            TimeSpan time = TimeSpan.Parse(part[2], CultureInfo.InvariantCulture);
            short h = (short)time.Hours, m = (short)time.Minutes;
            Dictionary<string, string> v = part.Skip(3).Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]);
            Trigger trigger;
            switch (Parse<TriggerType>(part[0]))
            {
                case TriggerType.RunOnTime:
                    trigger = new RunOnceTrigger(DateTime.Today + time);
                    break;
                case TriggerType.Daily:
                    trigger = new DailyTrigger(h, m, short.Parse(v["every"]));
                    break;
                case TriggerType.Weekly:
                    trigger = new WeeklyTrigger(h, m, Parse<DaysOfTheWeek>(v["days"]), short.Parse(v["every"]));
                    break;
                case TriggerType.MonthlyDate:
                    trigger = new MonthlyTrigger(h, m, v["days"].Split(',').Select(int.Parse).ToArray(), Parse<MonthsOfTheYear>(v["months"]));
                    break;
                case TriggerType.MonthlyDOW:
                    trigger = new MonthlyDOWTrigger(h, m, Parse<DaysOfTheWeek>(v["days"]), Parse<WhichWeek>(v["week"]), Parse<MonthsOfTheYear>(v["months"]));
                    break;
                default:
                    throw new FormatException("Unknown trigger: " + line);
            }
            trigger.BeginDate = DateTime.ParseExact(part[1], "yyyy-MM-dd", CultureInfo.InvariantCulture);
            return trigger;
        }

        private static T Parse<T>(string value) => (T)Enum.Parse(typeof(T), value);

        protected static string Text<T>(short value) => ((T)Enum.ToObject(typeof(T), value)).ToString().Replace(" ", "");
    }

    public class RunOnceTrigger : Trigger
    {
        public RunOnceTrigger(DateTime runDateTime) : base(TriggerType.RunOnTime, (short)runDateTime.Hour, (short)runDateTime.Minute)
        {
            BeginDate = runDateTime;
        }

        protected override string Values() => "";

        public override string ToString() => BeginDate.ToString("yyyy/MM/dd") + " " + StartTime.ToString(@"hh\:mm") + " に1回実行";
    }

    public class DailyTrigger : Trigger
    {
        public DailyTrigger(short hour, short minutes, short daysInterval) : base(TriggerType.Daily, hour, minutes)
        {
            data.daily.DaysInterval = daysInterval;
        }

        protected override string Values() => " every=" + data.daily.DaysInterval;

        public override string ToString() => data.daily.DaysInterval + "日ごと " + At;
    }

    public class WeeklyTrigger : Trigger
    {
        public WeeklyTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek, short weeksInterval) : base(TriggerType.Weekly, hour, minutes)
        {
            data.weekly.WeeksInterval = weeksInterval;
            data.weekly.DaysOfTheWeek = (short)daysOfTheWeek;
        }

        protected override string Values() => " every=" + data.weekly.WeeksInterval + " days=" + Text<DaysOfTheWeek>(data.weekly.DaysOfTheWeek);

        public override string ToString() => data.weekly.WeeksInterval + "週ごと " + Days(data.weekly.DaysOfTheWeek) + " " + At;
    }

    public class MonthlyTrigger : Trigger
    {
        public MonthlyTrigger(short hour, short minutes, int[] daysOfMonth) : this(hour, minutes, daysOfMonth, 0)
        {
        }

        public MonthlyTrigger(short hour, short minutes, int[] daysOfMonth, MonthsOfTheYear months) : base(TriggerType.MonthlyDate, hour, minutes)
        {
            foreach (int day in daysOfMonth)
                data.monthlyDate.Days |= 1u << (day - 1);
            data.monthlyDate.Months = MonthsOrAll(months);
        }

        private IEnumerable<int> DayNumbers => Enumerable.Range(1, 32).Where(d => (data.monthlyDate.Days & (1u << (d - 1))) != 0);

        protected override string Values() =>
            " days=" + string.Join(",", DayNumbers) + " months=" + Text<MonthsOfTheYear>(data.monthlyDate.Months);

        public override string ToString() => Months(data.monthlyDate.Months) + " " + string.Join(",", DayNumbers) + "日 " + At;
    }

    public class MonthlyDOWTrigger : Trigger
    {
        public MonthlyDOWTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek, WhichWeek whichWeeks) : this(hour, minutes, daysOfTheWeek, whichWeeks, 0)
        {
        }

        public MonthlyDOWTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek, WhichWeek whichWeeks, MonthsOfTheYear months) : base(TriggerType.MonthlyDOW, hour, minutes)
        {
            data.monthlyDOW.WhichWeek = (short)whichWeeks;
            data.monthlyDOW.DaysOfTheWeek = (short)daysOfTheWeek;
            data.monthlyDOW.Months = MonthsOrAll(months);
        }

        protected override string Values() =>
            " week=" + (WhichWeek)data.monthlyDOW.WhichWeek + " days=" + Text<DaysOfTheWeek>(data.monthlyDOW.DaysOfTheWeek) + " months=" + Text<MonthsOfTheYear>(data.monthlyDOW.Months);

        public override string ToString() =>
            Months(data.monthlyDOW.Months) + " " + (data.monthlyDOW.WhichWeek == (short)WhichWeek.LastWeek ? "最終" : "第" + data.monthlyDOW.WhichWeek) + Days(data.monthlyDOW.DaysOfTheWeek) + " " + At;
    }

    public class TriggerList
    {
        private readonly List<Trigger> triggers = new List<Trigger>();

        public int Count => triggers.Count;

        public Trigger this[int index]
        {
            get { return triggers[index]; }
            set { triggers[index] = value; }
        }

        public int Add(Trigger trigger)
        {
            triggers.Add(trigger);
            return triggers.Count - 1;
        }

        public void RemoveAt(int index) => triggers.RemoveAt(index);
    }

    public class Task
    {
        private readonly string path;
        private string accountName = "";

        internal Task(string path)
        {
            this.path = path;
        }

        public string ApplicationName { get; set; } = "";
        public string Parameters { get; set; } = "";
        public string Comment { get; set; } = "";
        public string Creator { get; set; } = "";
        public string WorkingDirectory { get; set; } = "";
        public ProcessPriorityClass Priority { get; set; } = ProcessPriorityClass.Normal;
        public bool Hidden { get; set; }
        public TaskFlags Flags { get; set; }
        public TriggerList Triggers { get; } = new TriggerList();

        /// <summary>The account the service would run the task as; no password is kept.</summary>
        public void SetAccountInformation(string accountName, string password)
        {
            // The Windows Task Scheduler stores the password with the account so it can run the
            // task as that user, but this stub drops the password argument.
            this.accountName = accountName ?? "";
        }

        public void Save()
        {
            var sb = new StringBuilder();
            sb.AppendLine("ApplicationName=" + ApplicationName);
            sb.AppendLine("Parameters=" + Parameters);
            sb.AppendLine("Comment=" + Comment);
            sb.AppendLine("Creator=" + Creator);
            sb.AppendLine("WorkingDirectory=" + WorkingDirectory);
            sb.AppendLine("Account=" + accountName);
            sb.AppendLine("Priority=" + Priority);
            sb.AppendLine("Hidden=" + Hidden);
            sb.AppendLine("Flags=" + (int)Flags);
            for (int i = 0; i < Triggers.Count; i++)
                sb.AppendLine("Trigger=" + Triggers[i].ToLine());
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, sb.ToString());
        }

        internal static Task Load(string path)
        {
            var task = new Task(path);
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                string value = line.Substring(eq + 1);
                switch (line.Substring(0, eq))
                {
                    case "ApplicationName": task.ApplicationName = value; break;
                    case "Parameters": task.Parameters = value; break;
                    case "Comment": task.Comment = value; break;
                    case "Creator": task.Creator = value; break;
                    case "WorkingDirectory": task.WorkingDirectory = value; break;
                    case "Account": task.accountName = value; break;
                    case "Priority": task.Priority = (ProcessPriorityClass)Enum.Parse(typeof(ProcessPriorityClass), value); break;
                    case "Hidden": task.Hidden = bool.Parse(value); break;
                    case "Flags": task.Flags = (TaskFlags)int.Parse(value); break;
                    case "Trigger": task.Triggers.Add(Trigger.Parse(value)); break;
                }
            }
            return task;
        }
    }

    public class ScheduledTasks
    {
        private static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("TASKSCHEDULER_DIR");
                return string.IsNullOrEmpty(dir)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TaskScheduler")
                    : dir;
            }
        }

        private static string PathOf(string name) => Path.Combine(Folder, name + ".job");

        /// <summary>A new task of that name; it is saved by Task.Save().</summary>
        public Task CreateTask(string name) => new Task(PathOf(name));

        /// <summary>The saved task of that name, or null.</summary>
        public Task OpenTask(string name) => File.Exists(PathOf(name)) ? Task.Load(PathOf(name)) : null;

        /// <summary>The names of the saved tasks.</summary>
        public string[] GetTaskNames() =>
            Directory.Exists(Folder) ? Directory.GetFiles(Folder, "*.job").Select(Path.GetFileNameWithoutExtension).ToArray() : new string[0];
    }
}
