/*
 * Keeps the visitors in two stores: a dictionary keyed by user id for lookups, and
 * CollectionBase's inner list for the ordered view that Windows Forms binding reads through
 * IBindingList. Add, the string indexer and Remove(string) update both stores. Clearing empties
 * the dictionary in OnClearComplete, and the insert, remove and clear hooks raise ListChanged with
 * matching change types. Sorting rebuilds the inner list from the dictionary values and raises a
 * single Reset. Event handlers sit in an object field and are combined or removed as
 * ListChangedEventHandler delegates.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace RennoVo
{
    public class VisitorList : CollectionBase, IBindingList
    {
        /// <summary>
        /// Maps user id to visitor, stored as object and read through Keys; the constructor creates
        /// it, so Keys is not null afterwards.
        /// </summary>
        private object m_Keys;
        /// <summary>
        /// PropertyDescriptor that Sort orders by, or null for no sort; ApplySort sets it and
        /// RemoveSort clears it.
        /// </summary>
        private object m_SortProperty;
        private ListSortDirection m_ListSortDirection;
        /// <summary>
        /// Static, so one value is shared by every VisitorList.
        /// </summary>
        static bool m_FixChats;

        public VisitorList()
            : base()
        {
            m_Keys = new Dictionary<string, Visitor>();
        }

        /// <summary>
        /// The visitors by their user id.
        /// </summary>
        private Dictionary<string, Visitor> Keys
        {
            get { return (Dictionary<string, Visitor>)m_Keys; }
        }
        public static bool FixChats
        {
            get { return m_FixChats; }
            set
            {
                m_FixChats = value;
            }
        }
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
                return Keys.Values;
            }
        }
        public Visitor this[string index]
        {
            get
            {
                // An unknown user id makes the dictionary indexer throw KeyNotFoundException;
                // GetVisitorByUserId returns null instead.
                return Keys[index];
            }
            set
            {
                // A new key goes through Add, which raises ItemAdded, not ItemChanged.
                if (!Keys.ContainsKey(index))
                {
                    Add(index, value);
                    return;
                }
                // The position is found from the old visitor before its dictionary entry is
                // overwritten; afterwards that object could no longer be reached by key.
                int position = InnerList.IndexOf(Keys[index]);
                Keys[index] = value;
                // Writing InnerList skips CollectionBase's set hooks, so the ItemChanged event is
                // raised by hand with the same position.
                InnerList[position] = value;
                OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, position));
            }
        }

        public void Add(string _key, Visitor _value)
        {
            // The dictionary is filled first: a duplicate or null key throws here, before the list
            // is touched, so the two stores stay in step.
            Keys.Add(_key, _value);
            // List, unlike InnerList, runs CollectionBase's hooks, so OnInsertComplete raises
            // ItemAdded.
            List.Add(_value);
        }
        public void Refresh()
        {
            // A Reset with index -1 tells bound controls to reread the whole list.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        public Visitor GetByIndex(int _index)
        {
            // The index counts positions in the inner list, in its current sort order, not
            // dictionary order.
            return (Visitor)InnerList[_index];
        }
        public void Remove(string _value)
        {
            Visitor visitor;
            // An unknown user id is ignored; a null id makes TryGetValue throw.
            if (!Keys.TryGetValue(_value, out visitor))
                return;
            Keys.Remove(_value);
            // Removing through List runs OnRemoveComplete, which raises ItemDeleted.
            List.Remove(visitor);
        }
        public bool ContainsKey(string _key)
        {
            // The null check is needed because the dictionary throws on a null key; null yields
            // false.
            return _key != null && Keys.ContainsKey(_key);
        }
        public bool ContainsValue(Visitor _value)
        {
            // Scans all values with default equality, so the cost grows with the number of
            // visitors.
            return Keys.ContainsValue(_value);
        }
        /// <summary>
        /// Adds up each visitor's browser count; two visitors with 2 and 3 browsers give 5.
        /// </summary>
        public int GetBrowserAmount()
        {
            int amount = 0;
            foreach (Visitor visitor in Keys.Values)
                amount += visitor.Browsers.Count;
            return amount;
        }
        public Visitor GetVisitorByUserId(string _userId)
        {
            Visitor visitor;
            return _userId != null && Keys.TryGetValue(_userId, out visitor) ? visitor : null;
        }
        /// <summary>
        /// Only the text before the first "~" is used, so "abc~1" looks up "abc" and an id without
        /// "~" is used whole.
        /// </summary>
        public Visitor GetVisitorBySystemId(string _systemId)
        {
            // A system id is the user id, followed by "~" and the browser id for one browser.
            return _systemId == null ? null : GetVisitorByUserId(_systemId.Split('~')[0]);
        }
        
        protected virtual void OnListChanged(ListChangedEventArgs ev)
        {
            // The handler is copied to a local before the null check and call.
            ListChangedEventHandler handler = (ListChangedEventHandler)onListChanged;
            if (handler != null)
                handler(this, ev);
        }
        /// <summary>
        /// CollectionBase has already emptied the inner list; clearing the dictionary here keeps
        /// both stores empty together.
        /// </summary>
        protected override void OnClearComplete()
        {
            Keys.Clear();
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        /// <summary>
        /// The index is the new item's position in the inner list.
        /// </summary>
        protected override void OnInsertComplete(int index, object value)
        {
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
        }
        protected override void OnRemoveComplete(int index, object value)
        {
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }
        
        #region IBindingList Interface
        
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
                return (PropertyDescriptor)m_SortProperty;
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
        /// The property and direction are stored before sorting, since Sort reads them from the
        /// fields.
        /// </summary>
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            m_SortProperty = property;
            m_ListSortDirection = direction;
            Sort();
        }
        /// <summary>
        /// Orders the visitors by the sort property's text, in the sort direction.
        /// </summary>
        private void Sort()
        {
            PropertyDescriptor property = (PropertyDescriptor)m_SortProperty;
            // With no sort property the order is left as it is and no event is raised.
            if (property == null)
                return;
            // The order is rebuilt from the dictionary values, not from the current list.
            List<Visitor> visitors = new List<Visitor>(Keys.Values);
            visitors.Sort(delegate(Visitor a, Visitor b)
            {
                // Values are compared as text, so 10 sorts before 9, and a null value becomes
                // empty text that sorts first when ascending.
                int result = string.Compare(System.Convert.ToString(property.GetValue(a)), System.Convert.ToString(property.GetValue(b)), System.StringComparison.CurrentCulture);
                return m_ListSortDirection == ListSortDirection.Ascending ? result : -result;
            });
            // InnerList is changed directly so no per-item events fire; one Reset follows instead.
            InnerList.Clear();
            InnerList.AddRange(visitors);
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        /// <summary>
        /// Only the sort property is cleared; the current order of the list stays.
        /// </summary>
        void IBindingList.RemoveSort()
        {
            m_SortProperty = null;
        }
        public event ListChangedEventHandler ListChanged
        {
            add
            {
                // Starting from null, adding a handler yields that handler alone.
                onListChanged = (ListChangedEventHandler)onListChanged + value;
            }
            remove
            {
                onListChanged = (ListChangedEventHandler)onListChanged - value;
            }
        }
        
        object IBindingList.AddNew()
        {
            return null;
        }
        void IBindingList.AddIndex(PropertyDescriptor property)
        {
        }
        /// <summary>
        /// Returns the first position whose property value equals the key, checked with
        /// object.Equals so nulls compare safely, or -1 when none matches.
        /// </summary>
        int IBindingList.Find(PropertyDescriptor property, object key)
        {
            for (int i = 0; i < InnerList.Count; i++)
                if (Equals(property.GetValue(InnerList[i]), key))
                    return i;
            return -1;
        }
        void IBindingList.RemoveIndex(PropertyDescriptor property)
        {
        }

        #endregion
        #region IBindingList Interface
        private object resetEvent;
        /// <summary>
        /// Holds the combined ListChanged delegate; null while no handler is attached.
        /// </summary>
        private object onListChanged;
        #endregion
    }
}
