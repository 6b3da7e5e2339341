/*
 * Event data naming the ucBase instance that is being closed.
 */
using System;

namespace SOLRALOR.Q7.ReportWinformsBase
{
    public class UserControlClosingEventArgs : EventArgs
    {
        public ucBase ucBase { get; set; }
    }
}
