/*
 * Wraps a Quartz scheduler behind blocking calls. Initialize builds it from the default factory
 * configuration, Start runs it, and Stop shuts it down, waiting for running jobs to finish.
 */
using Quartz;
using Quartz.Impl;

namespace Quanerel.MSG.Business.Jobs
{
    /// <summary>
    /// 定时任务服务(Quartz调度器)
    /// </summary>
    public class QuartzServer
    {
        /// <summary>
        /// Null until Initialize runs; Start before Initialize throws NullReferenceException, while
        /// Stop checks for null.
        /// </summary>
        private IScheduler scheduler;

        public void Initialize()
        {
            scheduler = new StdSchedulerFactory().GetScheduler().GetAwaiter().GetResult();
        }

        public void Start()
        {
            scheduler.Start().GetAwaiter().GetResult();
        }

        public void Stop()
        {
            if (scheduler != null) scheduler.Shutdown(true).GetAwaiter().GetResult();
        }
    }

    public static class QuartzServerFactory
    {
        public static QuartzServer CreateServer()
        {
            return new QuartzServer();
        }
    }
}
