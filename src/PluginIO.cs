/*
 * Implements a plugin whose worker thread idles while enabled, supplies a status text and a click
 * handler that opens a window, and follows the dispose pattern.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using PluginLibrary;

namespace PluginLibrary
{
    public class PluginIO : Plugin, IDisposable
    {
        protected bool Enable;
        protected int[] IOBank;

        public PluginIO()
        {
            this.Enable  = false;
            // Holds 128 entries, indexed 0 to 127, each starting at zero.
            this.IOBank = new int[128];
        }

        #region For Dispose() Default Coding
        private void DisposeManaged()
        {
        }
        #endregion
        
        #region Plugin接口
        public override int Plugin_Destroy()
        {
            return -1;
        }
        public override int Plugin_Cleanup()
        {
            return -1;
        }
        protected override void Plugin_ThreadFunc()
        {
            // With Enable false, as the constructor leaves it, this returns at once; otherwise it
            // polls every 100 ms and exits within about one sleep after Plugin_ThreadRun becomes
            // zero.
            if ((this.Enable == true) && (Plugin_ThreadRun != 0))
            {
                do
                {
                    Thread.Sleep(100);
                } while (Plugin_ThreadRun != 0);
            }
        }
        #endregion
        #region 自定义函数
        protected string HoverText()
        {
            return "Plugin IO\n-> Enable=" + this.Enable + "\n";
        }
        #endregion

        #region 自定义事件
        protected void Mimic_Click(object sender, EventArgs args)
        {
            Form mimic = new Mimic();
            // Show is non-modal, so each click opens one more independent window.
            mimic.Show();
        }
        #endregion

        #region 释放资源
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
            }
        }
        public override sealed void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
