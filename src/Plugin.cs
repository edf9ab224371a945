/*
 * Base class that runs a subclass's Plugin_ThreadFunc on its own thread, setting the shared
 * volatile Plugin_ThreadRun flag to 1 before starting it and to 0 when stopping.
 */
using System.Threading;

namespace PluginLibrary
{
    public abstract class Plugin
    {
        /// <summary>
        /// Volatile so the worker thread sees the stop write made by another thread.
        /// </summary>
        protected volatile int Plugin_ThreadRun;
        private Thread thread;

        public abstract int Plugin_Destroy();
        public abstract int Plugin_Cleanup();
        public abstract void Dispose();
        protected abstract void Plugin_ThreadFunc();

        public void Plugin_Start()
        {
            this.Plugin_ThreadRun = 1;
            this.thread = new Thread(this.Plugin_ThreadFunc);
            this.thread.Start();
        }

        public void Plugin_Stop()
        {
            this.Plugin_ThreadRun = 0;
            // Blocks until Plugin_ThreadFunc returns and needs a prior Plugin_Start to have
            // created the thread.
            this.thread.Join();
        }
    }
}
