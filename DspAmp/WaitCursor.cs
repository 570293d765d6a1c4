using System;
using System.Windows.Input;

namespace WaitCursorCtrl
{
    /// <summary>
    /// Shows the busy cursor over the whole application until disposed:
    /// using (new WaitCursor()) { ... }
    /// </summary>
    public class WaitCursor : IDisposable
    {
        private Cursor previous_cursor;

        public WaitCursor()
        {
            previous_cursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
        }

        public void Dispose()
        {
            Mouse.OverrideCursor = previous_cursor;
        }
    }
}
