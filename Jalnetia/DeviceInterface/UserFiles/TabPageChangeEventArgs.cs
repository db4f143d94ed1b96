/*
 * Carries the tab being left and the tab about to be shown in a tab-change event. A handler can
 * set the public Cancel field to stop the change. Both tabs are fixed at construction, and only
 * Cancel can change afterwards.
 */
using System;
using System.Windows.Forms;

namespace Jalnetia.DeviceInterface.UserFiles
{
    /// <summary>
    /// Summary description for TabPageChangeEventArgs.
    /// </summary>
    public class TabPageChangeEventArgs : EventArgs
    {
        public TabPage CurrentTab
        {
            get
            {
                return _Selected;
            }
        }

        public TabPage NextTab
        {
            get
            {
                return _PreSelected;
            }
        }

        private TabPage _Selected = null;
        private TabPage _PreSelected = null;
        public bool Cancel = false;

        public TabPageChangeEventArgs(TabPage CurrentTab, TabPage NextTab)
        {
            _Selected = CurrentTab;
            _PreSelected = NextTab;
        }
    }
}
