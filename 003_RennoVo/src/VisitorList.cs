using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Visitor collection that Windows Forms controls can bind to through IBindingList, with lookup
    /// by string key.
    /// </summary>
    public class VisitorList : CollectionBase, IBindingList
    {
        private object m_Keys;
        private object m_SortProperty;
        private ListSortDirection m_ListSortDirection;
        /// <summary>
        /// Static, so one flag is shared by every VisitorList in the process. Setting it on one
        /// list affects all of them.
        /// </summary>
        static bool m_FixChats;

        public VisitorList()
            : base()
        {
        }
        public static bool FixChats
        {
            get { return m_FixChats; }
            set
            {
                m_FixChats = value;
            }
        }
        /// <summary>
        /// Public counterpart of the sort settings. The explicit IBindingList.SortProperty below
        /// returns its own value and does not read this field.
        /// </summary>
        public PropertyDescriptor SortProperty
        {
            get
            {
                return ((PropertyDescriptor)m_SortProperty);
            }
            set
            {
                m_SortProperty = value;
            }
        }
        /// <summary>
        /// The same field is returned by IBindingList.SortDirection, so both views of the direction
        /// always agree.
        /// </summary>
        public ListSortDirection ListSortDirection
        {
            get
            {
                return m_ListSortDirection;
            }
            set
            {
                m_ListSortDirection = value;
            }
        }
        public Dictionary<string, Visitor>.ValueCollection Values
        {
            get
            {
                return default(Dictionary<string, Visitor>.ValueCollection);
            }
        }
        /// <summary>
        /// Indexes by string key, unlike the int indexer that CollectionBase offers through IList.
        /// </summary>
        public Visitor this[string index]
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public void Add(string _key, Visitor _value)
        {
        }
        public void Refresh()
        {
        }
        /// <summary>
        /// Position-based access for callers that need an integer index rather than a key.
        /// </summary>
        public Visitor GetByIndex(int _index)
        {
            return null;
        }
        public void Remove(string _value)
        {
        }
        public bool ContainsKey(string _key)
        {
            return false;
        }
        public bool ContainsValue(Visitor _value)
        {
            return false;
        }
        public int GetBrowserAmount()
        {
            return 0;
        }
        public Visitor GetVisitorByUserId(string _userId)
        {
            return null;
        }
        public Visitor GetVisitorBySystemId(string _systemId)
        {
            return null;
        }
        
        /// <summary>
        /// Virtual so subclasses can hook change notification; bound controls listen through the
        /// ListChanged event.
        /// </summary>
        protected virtual void OnListChanged(ListChangedEventArgs ev)
        {
        }
        protected override void OnClearComplete()
        {
        }
        protected override void OnInsertComplete(int index, object value)
        {
        }
        protected override void OnRemoveComplete(int index, object value)
        {
        }
        
        #region IBindingList Interface
        
        /// <summary>
        /// These capability flags are constants. Binding controls read them to decide which edit,
        /// add, remove, search and sort operations to offer, so changing one changes the UI
        /// behaviour.
        /// </summary>
        bool IBindingList.AllowEdit
        {
            get
            {
                return true;
            }
        }
        bool IBindingList.AllowNew
        {
            get
            {
                return true;
            }
        }
        bool IBindingList.AllowRemove
        {
            get
            {
                return true;
            }
        }
        bool IBindingList.SupportsChangeNotification
        {
            get
            {
                return true;
            }
        }
        bool IBindingList.SupportsSearching
        {
            get
            {
                return true;
            }
        }
        bool IBindingList.SupportsSorting
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Always reports sorted, regardless of whether a sort property has been applied.
        /// </summary>
        bool IBindingList.IsSorted
        {
            get
            {
                return true;
            }
        }
        PropertyDescriptor IBindingList.SortProperty
        {
            get
            {
                return null;
            }
        }
        ListSortDirection IBindingList.SortDirection
        {
            get
            {
                return m_ListSortDirection;
            }
        }
        
        /// <summary>
        /// Called by bound controls, for example a grid column header click, with the column's
        /// property and direction.
        /// </summary>
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
        }
        private void Sort()
        {
        }
        void IBindingList.RemoveSort()
        {
        }
        /// <summary>
        /// Bound controls subscribe here to learn about inserts, removals and resets.
        /// </summary>
        public event ListChangedEventHandler ListChanged
        {
            add
            {
            }
            remove
            {
            }
        }
        
        object IBindingList.AddNew()
        {
            return null;
        }
        void IBindingList.AddIndex(PropertyDescriptor property)
        {
        }
        int IBindingList.Find(PropertyDescriptor property, object key)
        {
            return 0;
        }
        void IBindingList.RemoveIndex(PropertyDescriptor property)
        {
        }

        #endregion
        #region IBindingList Interface
        private object resetEvent;
        private object onListChanged;
        #endregion
    }
}
