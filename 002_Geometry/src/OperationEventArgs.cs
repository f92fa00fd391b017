/*
 * Carries an operation's outcome, any exception, and start and finish times to event handlers. The
 * fields are set internally, while Result and Error expose them read-only.
 */
using System;

namespace Geometry
{
    enum Visibility { Completed, Cancelled, Failed }

    class OperationEventArgs : EventArgs
    {
        /// <summary>
        /// 异常
        /// </summary>
        internal Exception Exception;

        internal Visibility Outcome;

        internal DateTime StartedAt;
        internal DateTime FinishedAt;

        internal OperationEventArgs()
        {
        }

        public Visibility Result
        {
            get
            {
                return Outcome;
            }
        }

        public Exception Error
        {
            get
            {
                return Exception;
            }
        }
    }
}
