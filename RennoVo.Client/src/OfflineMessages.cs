/*
 * Declares part of a control, derived from DatabaseControl, that holds a message grid with its
 * columns, toolbar buttons and context-menu items as instance fields. Static fields for a viewer,
 * a queue of Ticket values and two string-to-string dictionaries are shared by all instances.
 * Dispose releases the component container before handing off to the base class.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RennoVo.Lib;
using RennoVo.NativeApi;

namespace RennoVo
{
    public partial class OfflineMessages : DatabaseControl
    {
        /// <summary>
        /// Container disposed in Dispose; a null value is skipped there, so nothing fails if it was
        /// never assigned.
        /// </summary>
        private IContainer components = null;
        private ToolStripMenuItem switchToChatToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private Panel panel1;
        private HeaderStrip headerStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripMenuItem setAsReadToolStripMenuItem;
        private DataGridView _messageList;
        private ToolStripButton deleteBtn;
        private ToolStripButton btnMessages;
        private ToolStripButton copyToClipboardTsb;
        private ToolStripButton btnChangeAssignment;
        private ToolStripButton exportTsb;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem switchToEmailToolStripMenuItem;
        private ToolStripMenuItem changeAssignmentToolStripMenuItem;
        private DataGridViewImageColumn cIconPriority;
        private DataGridViewImageColumn dataGridViewColumn1;
        private DataGridViewTextBoxColumn _chDate;
        private DataGridViewTextBoxColumn _chname;
        private DataGridViewTextBoxColumn _chEmail;
        private DataGridViewTextBoxColumn _chProfession;
        private DataGridViewTextBoxColumn _chQuestion;
        private DataGridViewTextBoxColumn _chCategory;
        private DataGridViewTextBoxColumn _chAssigned;
        private DataGridViewTextBoxColumn _chSharedGroup;
        private DataGridViewTextBoxColumn _chCompany;
        private DataGridViewTextBoxColumn _chPhone;
        private DataGridViewTextBoxColumn _chFax;
        private DataGridViewTextBoxColumn _chStreet;
        private DataGridViewTextBoxColumn _chZip;
        private DataGridViewTextBoxColumn _chCity;
        private DataGridViewTextBoxColumn _chMyStatusId;
        /// <summary>
        /// Static, so one viewer reference is shared by every instance of this control rather than
        /// held per control.
        /// </summary>
        private static MessageViewer _messageviewer = null;
        /// <summary>
        /// Created when the type is initialized, so it starts empty but non-null; a Queue hands out
        /// tickets in the order they were added.
        /// </summary>
        private static Queue<Ticket> _sendingQueue = new Queue<Ticket>();
        /// <summary>
        /// Both dictionaries are static and start empty.
        /// </summary>
        private static Dictionary<string, string> _languageDictionary = new Dictionary<string, string>();
        private static Dictionary<string, string> _fieldDictionary = new Dictionary<string, string>();

        /// <summary>
        /// NoInlining stops the JIT from inlining this method into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call; a finalizer pass
            // (disposing false) goes straight to the base call.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            // The base call runs in both cases so DatabaseControl can release its own resources.
            base.Dispose(disposing);
        }
    }
}
