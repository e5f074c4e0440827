/*
 * A Windows Forms user control, built from a server file's FileInfo, that offers the
 * OnServerResourceEdited event to subscribers and holds m_Watcher and m_SkipEvents as object
 * fields. As shown, its constructor, SkipEvents and private handlers do nothing.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RennoVo
{
    public class ServerResourceWatcher : System.Windows.Forms.UserControl
    {
        private object m_Watcher;
        private object m_SkipEvents;

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public ServerResourceWatcher(FileInfo _serverFile)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public void SkipEvents(int _amount)
        {
        }

        public event EventHandler OnServerResourceEdited;

        /// <summary>
        /// RaiseEvents always reads true, and assignments to it are discarded.
        /// </summary>
        public bool RaiseEvents { [MethodImplAttribute(MethodImplOptions.NoInlining)] get { return true; } [MethodImplAttribute(MethodImplOptions.NoInlining)] set { } }

        [MethodImplAttribute(MethodImplOptions.NoInlining)] private void m_Watcher_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)] private void InvokeEvent(object _arg)
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)] private void RaiseEvent()
        {
        }
    }
}
