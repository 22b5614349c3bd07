/*
 * Picks a task name not yet saved in ScheduledTasks. CreateTaskName tries the given name, then the
 * name plus 1, 2, and so on, until CheckTaskName finds no saved task with that exact name. Each
 * check lists the saved tasks anew.
 */
using System;
using TaskScheduler;

namespace FATask
{
    /// <summary>
    /// 保存されているタスクの名前の確認
    /// </summary>
    public class Tasks
    {
        /// <summary>
        /// まだ保存されていない最初の名前を返す（FATask、FATask1、FATask2、…）
        /// </summary>
        public string CreateTaskName(string _TaskName)
        {
            string name = _TaskName;
            for (int i = 1; CheckTaskName(name); i++)
            {
                name = _TaskName + i;
            }
            return name;
        }

        /// <summary>
        /// その名前のタスクが保存されているか
        /// </summary>
        public bool CheckTaskName(string _TaskName)
        {
            ScheduledTasks scheduledTasks = new ScheduledTasks();
            return Array.IndexOf(scheduledTasks.GetTaskNames(), _TaskName) != -1;
        }
    }
}
