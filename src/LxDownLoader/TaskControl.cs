using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Xilium.CefGlue.Demo.LxDownLoader
{
    /// <summary>
    /// frmMain 的任务列表，新任务在最上面
    /// </summary>
    public class TaskControl : Panel
    {
        public List<TaskItemControl> Items = new List<TaskItemControl>();

        public TaskControl()
        {
            AutoScroll = true;
        }

        /// <summary>
        /// 在其他线程上加入时，行控件仍在界面线程上建立窗口
        /// </summary>
        public void AddTask(TaskItemControl ti)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<TaskItemControl>(AddTask), ti);
                return;
            }
            Items.Add(ti);
            Controls.Add(ti);
        }

        public void RemoveTask(TaskItemControl ti)
        {
            Items.Remove(ti);
            Controls.Remove(ti);
            ti.Dispose();
        }

        public void RemoveAllTask()
        {
            foreach (TaskItemControl ti in Items.ToArray())
            {
                RemoveTask(ti);
            }
        }
    }
}
