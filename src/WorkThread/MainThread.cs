/*
 * Runs draw-data refreshes on a background thread. Start launches a loop that calls the DownData
 * refresh and then sleeps for the configured interval. Stop clears a shared volatile flag that the
 * loop checks before each pass.
 */
using System.Collections.Generic;
using System.Threading;

namespace IntelligentPlanning.WorkThread
{
    /// <summary>
    /// 主线程类：在工作线程上定时刷新开奖数据
    /// </summary>
    class MainThread
    {
        /// <summary>
        /// 主窗口开奖刷新委托
        /// </summary>
        public delegate void RefreshListDelegate(List<string> pList, ConfigurationStatus.LotteryType pType);

        /// <summary>
        /// 加载参数委托
        /// </summary>
        public delegate void LoadDelegate();

        /// <summary>
        /// 下载开奖数据线程
        /// </summary>
        public DownData DownDataThread;

        private volatile bool running;

        public MainThread(ConfigurationStatus.LotteryType pType)
        {
            DownDataThread = new DownData(this, pType);
        }

        /// <summary>
        /// 启动刷新
        /// </summary>
        public void Start()
        {
            running = true;
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 停止刷新
        /// </summary>
        public void Stop()
        {
            // Does not wait for the loop: it ends only after its current refresh and sleep. Each
            // Start adds another thread sharing this flag, so one Stop ends them all.
            running = false;
        }

        private void Run()
        {
            while (running)
            {
                try
                {
                    DownDataThread.Refresh();
                }
                catch
                {
                    // 主窗口已关闭
                }
                // The interval is in milliseconds and applies after failed refreshes too.
                Thread.Sleep(DownDataThread.OpenDataOption.RefreshTime);
            }
        }
    }
}
