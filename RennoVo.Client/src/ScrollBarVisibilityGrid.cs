/*
 * Re-raises the vertical scroll bar's VisibleChanged as this grid's own public event, with the
 * scroll bar as sender, and reports the bar's current visibility. The constructor wires the relay,
 * and handlers attach through a lock-free add and remove.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

internal class ScrollBarVisibilityGrid : DataGridView
{
    /// <summary>
    /// Backing delegate, null while no handler is attached.
    /// </summary>
    private EventHandler verticalScrollBarVisibleChanged;

    public event EventHandler VerticalScrollBarVisibleChanged
    {
        add
        {
            var eventHandler = verticalScrollBarVisibleChanged;
            EventHandler value2;
            EventHandler eventHandler2;
            // Retries until CompareExchange finds the field unchanged since it was read, so
            // concurrent adds are not lost.
            do
            {
                eventHandler2 = eventHandler;
                value2 = (EventHandler) Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref verticalScrollBarVisibleChanged, value2, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }
        remove
        {
            var eventHandler = verticalScrollBarVisibleChanged;
            EventHandler value2;
            EventHandler eventHandler2;
            // Same retry loop; removing a handler that was never added leaves the list unchanged.
            do
            {
                eventHandler2 = eventHandler;
                value2 = (EventHandler) Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref verticalScrollBarVisibleChanged, value2, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }
    }

    public ScrollBarVisibilityGrid()
    {
        VerticalScrollBar.VisibleChanged += OnVerticalScrollBarVisibleChanged;
    }

    public bool IsVerticalScrollBarVisible()
    {
        var visible = VerticalScrollBar.Visible;
        return visible;
    }

    private void OnVerticalScrollBarVisibleChanged(object sender, EventArgs e)
    {
        // Reads the field once so a concurrent removal cannot null it between check and call.
        var eventHandler = verticalScrollBarVisibleChanged;
        if (eventHandler != null)
            eventHandler(VerticalScrollBar, e);
    }
}
