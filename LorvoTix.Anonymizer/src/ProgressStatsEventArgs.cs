/*
 * Carries progress statistics for a run (current folder, file count, start time and any error)
 * between the thread that produces them and the thread that shows them. Every property accessor
 * locks the same private object, so one field is never read while it is half written. Reset puts
 * all four fields back to their starting state.
 */
using System;

namespace LorvoTix.Anonymizer
{
    public class ProgressStatsEventArgs : EventArgs
    {
        #region Fields

        private string currentFolder;

        private DateTime startTime;

        private Exception error;

        private long filesProcessed;

        #endregion

        #region Constructors and Destructors

        public ProgressStatsEventArgs()
        {
            // Must exist before any property is touched, since every accessor locks on it and
            // locking on null throws.
            this.Sync = new object();
        }

        #endregion

        #region Public Properties

        public string CurrentFolder
        {
            get
            {
                lock (this.Sync)
                {
                    return this.currentFolder;
                }
            }

            set
            {
                lock (this.Sync)
                {
                    this.currentFolder = value;
                }
            }
        }

        /// <summary>
        /// The lock matters here: a 64-bit long is not guaranteed to be read or written atomically
        /// on a 32-bit platform without it.
        /// </summary>
        public long FilesProcessed
        {
            get
            {
                lock (this.Sync)
                {
                    return this.filesProcessed;
                }
            }

            set
            {
                lock (this.Sync)
                {
                    this.filesProcessed = value;
                }
            }
        }

        public DateTime StartTime
        {
            get
            {
                lock (this.Sync)
                {
                    return this.startTime;
                }
            }

            set
            {
                lock (this.Sync)
                {
                    this.startTime = value;
                }
            }
        }

        /// <summary>
        /// Stays null until a failure is recorded; Reset clears it again.
        /// </summary>
        public Exception Error
        {
            get
            {
                lock (this.Sync)
                {
                    return this.error;
                }
            }

            set
            {
                lock (this.Sync)
                {
                    this.error = value;
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Private, so no outside code can take this lock and block the accessors.
        /// </summary>
        private object Sync { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Each assignment takes the lock on its own, so a reader running at the same moment can
        /// see a mix of old and new values, e.g. the new StartTime with the old count.
        /// </summary>
        public void Reset()
        {
            this.StartTime = DateTime.Now;
            this.FilesProcessed = 0;
            this.CurrentFolder = string.Empty;
            this.Error = null;
        }

        #endregion
    }
}
