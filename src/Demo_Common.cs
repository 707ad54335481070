using System.Windows.Forms;
using LorviBex;
using Microsoft.Win32.SafeHandles;
using System.Windows.Forms.DataVisualization.Charting;

namespace LorviBex
{
    /// <summary>
    /// Raised by a child form as it closes, passing itself so the parent can tell which child went
    /// away.
    /// </summary>
    public delegate void ChildClosingNotifier(Form frm);

    /// <summary>
    /// Implemented by child forms so a parent can hand over the delegate it listens on before the
    /// child is shown.
    /// </summary>
    internal interface IChildClosing
    {
        /// <summary>
        /// This sets/registers the notifier handle for notification of form closing.
        /// To  notify the parent of closing you should pass a reference to a delegate 
        /// method that the parent will listen to.
        /// </summary>
        /// <param name="notifier">delegate the parent listens to</param>
        void SetChildClosingNotifier(ChildClosingNotifier notifier);
    }
}
