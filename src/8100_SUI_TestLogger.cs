using System;
using System.Collections;
using System.Threading;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Kernos.Globalization;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using IMSLoggerInterop = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;


namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	#region class TestLoggerDataModel

    #region Summary
    ///<summary>
    /// <para>      Class TestLoggerDataModel</para>
    /// <para>		This class manages the Test Logger.</para>
    ///</summary>
    #endregion
	public class TestLoggerDataModel : IDisposable
	{
        #region Event
        /// <summary>
        /// Explicit add and remove accessors keep the delegate fields private. Raising code reads
        /// the field and null-checks it before invoking.
        /// </summary>
        private ListChangedEventHandler m_listChangedEventHandler;
        private ModelLogRecordEventHandler m_modelLogRecordAdded;
        private ModelLogRecordEventHandler m_modelLogRecordUpdated;
        private ModelLogRecordEventHandler m_modelLogRecordRemoved;
        private LogTaskEventHandler m_logSynchronizationStarted;
        private LogTaskEventHandler m_logSynchronizationStopped;
        private LogTaskEventHandler m_logCleared;

        #region Summary
        ///<summary>
        /// Represents the event called when the log records list changes
        ///</summary>
        #endregion Summary
        public event ListChangedEventHandler ListChanged
        {
            add { m_listChangedEventHandler += value; }
            remove { m_listChangedEventHandler -= value; }
        }
        #region Summary
        ///<summary>
        /// Event ModelLogRecordAdded.
        ///</summary>
        #endregion Summary
        public event ModelLogRecordEventHandler ModelLogRecordAdded
        {
            add { m_modelLogRecordAdded += value; }
            remove { m_modelLogRecordAdded -= value; }
        }
        #region Summary
        ///<summary>
        /// Represents the event called when a log record is updated.
        ///</summary>
        #endregion Summary
        public event ModelLogRecordEventHandler ModelLogRecordUpdated
        {
            add { m_modelLogRecordUpdated += value; }
            remove { m_modelLogRecordUpdated -= value; }
        }
        #region Summary
        ///<summary>
        /// Represents the event called when a log record is removed from the collection.
        ///</summary>
        #endregion Summary
        public event ModelLogRecordEventHandler ModelLogRecordRemoved
        {
            add {m_modelLogRecordRemoved += value;}
            remove {m_modelLogRecordRemoved -= value;}
        }
        #region Summary
        ///<summary>
        /// Represents the event called when the logger synchronization is started.
        ///</summary>
        #endregion Summary
        public event LogTaskEventHandler LogSynchronizationStarted
        {
            add {m_logSynchronizationStarted += value;}
            remove {m_logSynchronizationStarted -= value;}
        }
        #region Summary
        ///<summary>
        /// Represents the event called when the logger synchronization is stopped.
        ///</summary>
        #endregion Summary
        public event LogTaskEventHandler LogSynchronizationStopped
        {
            add {m_logSynchronizationStopped += value;}
            remove {m_logSynchronizationStopped -= value;}
        }
        #region Summary
        ///<summary>
        /// Represents the event called when the logger is cleared.
        ///</summary>
        #endregion Summary
        public event LogTaskEventHandler LogCleared
        {
            add {m_logCleared += value;}
            remove {m_logCleared -= value;}
        }
        #endregion Event

        // Variables
        private readonly int SizeOfLogRecordBlocks = 100;       
        /// <summary>
        /// Handle to the instrument's logger object. It is requested in the constructor and
        /// released in Dispose, and that release must happen only after its events are unhooked.
        /// </summary>
        private Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterfaceTestLogger m_testLogger;
        /// <summary>
        /// A Thread can be started only once, so StartLogger works a single time per instance; a
        /// second start throws.
        /// </summary>
        private System.Threading.Thread workerThread;        
        /// <summary>
        /// Set before the worker starts and cleared in the worker's finally block. While it is
        /// true, record-added events are suppressed and StartLogger throws.
        /// </summary>
        private bool m_isSynchronizationInProgress = false;
        /// <summary>
        /// Count of log records in the instrument at start. Records 1 through this count are
        /// fetched in blocks, and later ones arrive through events.
        /// </summary>
        private int m_lastIdentifierToSynchronize = 0;
        /// <summary>
        /// All records keyed by identifier, with no filtering. An invariant comparer keeps the key
        /// order independent of the current culture.
        /// </summary>
        private System.Collections.SortedList m_completeSortedList = new System.Collections.SortedList(new System.Collections.Comparer(System.Globalization.CultureInfo.InvariantCulture));
        /// <summary>
        /// The subset that passes every filter. Indexer, GetRange, Count and IndexOf all use
        /// positions in this list.
        /// </summary>
        private FilteredLogRecordList m_filteredList = new FilteredLogRecordList(new System.Collections.Comparer(System.Globalization.CultureInfo.InvariantCulture));
        /// <summary>
        /// Set to ask the worker to stop. The worker polls it with a zero timeout between blocks.
        /// </summary>
        private System.Threading.AutoResetEvent m_stopThread = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Set by the worker as its last step, so other threads can tell when it has finished.
        /// </summary>
        private System.Threading.AutoResetEvent m_threadStopped = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Starts empty, and with no filters every record fits. The array is replaced rather than
        /// changed in place.
        /// </summary>
        private ILogRecordFilter[] m_filters = new ILogRecordFilter[0];

		#region Constructors
		public TestLoggerDataModel()
		{
            // Create logger instance

            workerThread = new System.Threading.Thread(new System.Threading.ThreadStart(LogGatheringWorkerThread));
            // Requests the logger object under the test path; the handle is released in Dispose.
            m_testLogger = Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterfaceTestLogger.Request(((Application8100)Application8100.Instance).InstrumentInstance, ObjectPaths.Test1WithSlash + "Logger", true);
		}
        #endregion 
        
        #region Destructor

        #region Summary
        ///<summary>
        /// This method disposes the instance of the logger.
        ///</summary>
        #endregion Summary
        public void Dispose()
        {
            // We simply have to kill the thread launching the command, if there's a command running
            if (workerThread.ThreadState == ThreadState.Running ||
                workerThread.ThreadState == ThreadState.Suspended ||
                workerThread.ThreadState == ThreadState.WaitSleepJoin)
            {
                // request worker thread to stop                
                m_stopThread.Set();
                // wait a few time, then kill it anyway ...
                if (!workerThread.Join(150))
                {
                    // If the worker has not stopped after 150 ms, it is aborted. The abort is
                    // caught inside the worker, so its finally block still raises
                    // LogSynchronizationStopped.
                    workerThread.Abort();
                }             
                // Waits without a timeout so that nothing below runs while the worker can still
                // touch the lists.
                workerThread.Join();               
            }

            // Each list is locked separately, the same way every other method locks them.
            lock (m_filteredList.SyncRoot)
            {
                m_filteredList.Clear();
            }
            lock (m_completeSortedList.SyncRoot)
            {
                m_completeSortedList.Clear();
            }
            
            // Handlers are removed before release so that no late event reaches a model whose
            // lists have been cleared. Removing a handler that was never added, when StartLogger
            // was not called, has no effect.
            m_testLogger.LogCreated -= new System.EventHandler(m_testLogger_LogCreated);
            m_testLogger.LogCleared -= new System.EventHandler(m_testLogger_LogCleared);
            m_testLogger.LogRecordAdded -= new Ralsanex.Protocol.SonetSdh.Instrument8100.LogRecordEventHandler(m_testLogger_LogRecordAdded);
            m_testLogger.LogRecordUpdated -= new Ralsanex.Protocol.SonetSdh.Instrument8100.LogRecordEventHandler(m_testLogger_LogRecordUpdated);

            // The wait handles are set to null after this, so Dispose must be the last call on the
            // instance.
            InstrumentInterface.Release(m_testLogger);
                        
            workerThread = null;
            m_stopThread = null;
            m_threadStopped = null;            
        }
        #endregion
       
        #region Public Methods
        #region Summary
        ///<summary>
        /// This method starts the logger. 
        ///</summary>
        ///<example>Sample code
        ///<code>
        /// if ( categoriesInt == categoriesSvnt )
        /// {
        ///      Application8100.Instance.TestLoggerControl.TestLoggerDataModel.StartLogger();
        /// }
        /// else
        /// {
        ///      MessageBox.Show(Application8100.Instance.SonetSdhTranslator.GetString("SonetSdh.SelectionAllowed.MessageBox.Description"));
        /// }
        /// </code>
        /// </example>
        /// <exception cref="System.InvalidOperationException">if isSynchronizationInProgress</exception>        
        #endregion Summary
	    public void StartLogger() 
        {
            // This method starts the log gathering thread
            if (!m_isSynchronizationInProgress)
            {
                // Set before the thread starts, so records arriving through events during the
                // initial fetch do not raise ModelLogRecordAdded.
                m_isSynchronizationInProgress = true;
                lock (m_completeSortedList.SyncRoot)
                {
                    m_completeSortedList.Clear();
                }
                lock (m_filteredList.SyncRoot)
                {
                    m_filteredList.Clear();
                }
              
                // Add historical event handlers before the data from instrument are gathered, otherwise the events could be missed.
                // Handlers added by an earlier start are removed first, so each is added once.
                m_testLogger.LogCreated -= new EventHandler(m_testLogger_LogCreated);
                m_testLogger.LogCleared -= new EventHandler(m_testLogger_LogCleared);
                m_testLogger.LogRecordAdded -= new LogRecordEventHandler(m_testLogger_LogRecordAdded);
                m_testLogger.LogRecordUpdated -= new LogRecordEventHandler(m_testLogger_LogRecordUpdated);
                m_testLogger.LogCreated += new EventHandler(m_testLogger_LogCreated);
                // A record that arrives between subscription and the Count read below can be both
                // fetched and received by event. processNewLogRecord then throws on the duplicate
                // identifier.
                m_testLogger.LogCleared += new EventHandler(m_testLogger_LogCleared);
                m_testLogger.LogRecordAdded += new LogRecordEventHandler(m_testLogger_LogRecordAdded);
                m_testLogger.LogRecordUpdated += new LogRecordEventHandler(m_testLogger_LogRecordUpdated);

                // Store latest identifier in log.
                m_lastIdentifierToSynchronize = ((Ralsanex.Protocol.SonetSdh.Instrument8100.TestLogger)m_testLogger.InterfaceInstance).Count;
              
                // A thread runs once, so each start gathers on a new one.
                workerThread = new System.Threading.Thread(new System.Threading.ThreadStart(LogGatheringWorkerThread));
                workerThread.Start();
            }
            else
            {
                // Also reached while a previous run is still fetching records.
                throw new System.InvalidOperationException("Cannot start the logger if synchronization is in progress.");
            }
	    }
        #endregion

        #region Summary
        ///<summary>
        /// A worker thread to gather log records.
        ///</summary>
        ///<exception cref="System.Runtime.InteropServices.COMException">An error has occured in the DLL Interop</exception>
        #endregion Summary
        private void LogGatheringWorkerThread()
        {
            // Identifiers are fetched in blocks of SizeOfLogRecordBlocks, starting at 1. Example
            // with 250 records: 1 to 100, then 101 to 200, then 201 to 250.
            try
            {
                int beginPos = 1;
                bool allRecordsRetrieved = false;
                int endPos = 0;
                // Cleared at the start so that a LogCleared handler waits until this run ends.
                m_threadStopped.Reset();

                if (m_logSynchronizationStarted != null)
                {
                    m_logSynchronizationStarted(this, new System.EventArgs());
                }

                do
                {
                    // A zero timeout only polls the stop request; it never blocks between blocks.
                    if (!m_stopThread.WaitOne(0, false))
                    {
                        // A block is full only when more than 100 identifiers remain past
                        // beginPos. With exactly 100 remaining, the last block ends at the stored
                        // count. Example: beginPos 101 with count 201 gives the range 101 to 201.
                        if ((m_lastIdentifierToSynchronize - beginPos) > SizeOfLogRecordBlocks)
                        {
                            endPos = beginPos + SizeOfLogRecordBlocks - 1;
                        }
                        else
                        {
                            endPos = m_lastIdentifierToSynchronize;
                            allRecordsRetrieved = true;
                        }
                        // With an empty log the count is 0, so endPos 0 is below beginPos 1.
                        // Nothing is fetched and the loop ends.
                        if (beginPos <= endPos)
                        {
                            IMSLoggerInterop.ILogRecordList range = null;
                            try
                            {
                                range = ((Ralsanex.Protocol.SonetSdh.Instrument8100.TestLogger)m_testLogger.InterfaceInstance).GetRecordsInRange(beginPos, endPos); // Maybe some log records will arrive, not until we exit the synchro.
                            }
                            catch (System.Runtime.InteropServices.COMException)
                            {
                                // An interop failure ends synchronization quietly. The finally
                                // block still clears the in-progress flag and signals that the
                                // worker stopped.
                                break;
                            }
                            for (int i = 0; i < range.Count; i++)
                            {
                                IMSLoggerInterop.ILogRecord instLogRec = range[i];
                                // Records go through the same path as live records, so a duplicate
                                // identifier throws ArgumentException. A record already received
                                // through an event is skipped.
                                try
                                {
                                    processNewLogRecord(ref instLogRec);
                                }
                                catch (System.ArgumentException)
                                {
                                }
                            }
                            lock (m_filteredList.SyncRoot)
                            {
                                if (m_listChangedEventHandler != null && range.Count > 0)
                                {
                                    // Reports progress: the identifier of the last record in this
                                    // block, the total count to synchronize, and the filtered
                                    // count. An empty range reports nothing.
                                    m_listChangedEventHandler(this, new ListChangedEventArgs(range[range.Count-1].Identifier, m_lastIdentifierToSynchronize, m_filteredList.Count));
                                }
                            }
                            // Clean range
                            range = null;

                            // Advances by a full block even when the range returned fewer records.
                            beginPos += SizeOfLogRecordBlocks;
                            // The pause spaces the queries to the instrument.
                            System.Threading.Thread.Sleep(50); // Wait 50 ms before the next query.
                        }

                    }
                    else
                    {
                        // A stop request ends the loop without fetching more.
                        allRecordsRetrieved = true;
                    }
                    
                }
                while (!allRecordsRetrieved);
            }
            catch (System.Threading.ThreadAbortException)
            {
                //AbortThreadException was caught
            }
            finally
            {
                // Runs on every exit path: normal end, break, stop request or abort.
                m_isSynchronizationInProgress = false;
                if (m_logSynchronizationStopped != null)
                {
                    m_logSynchronizationStopped(this, new System.EventArgs());
                }
                m_threadStopped.Set();
            }
        }
        #region Events Handlers
        #region Summary
        ///<summary>
        /// Events Handlers to listen to log events.
        ///</summary>
        ///<exception cref="System.Runtime.InteropServices.COMException">An error has occured in the DLL Interop</exception>
        #endregion Summary
        private void m_testLogger_LogCreated(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Runs on the instrument's event thread. It waits for a running worker to stop before
        /// clearing, so the worker cannot add records after the clear.
        /// </summary>
        private void m_testLogger_LogCleared(object sender, System.EventArgs e)
        {
            // Log has been cleared. Stop any ongoing synchronization and 
            // clear the Hashtable containing log records.
            m_stopThread.Set();
            // The loop also ends when no synchronization is running, since the stop signal may
            // never be set in that case.
            while (!m_threadStopped.WaitOne(0, false) && m_isSynchronizationInProgress)
            {
                System.Threading.Thread.Sleep(50);
            }
            // Resets the stop request so that a later worker would not stop immediately.
            m_stopThread.Reset();
            
            lock (m_completeSortedList.SyncRoot)
            { 
                m_completeSortedList.Clear();
            }
            lock (m_filteredList.SyncRoot)
            { 
                m_filteredList.Clear();
            }
            
            // Send clear message
            if (m_logCleared != null)
            {
                m_logCleared(this, new System.EventArgs());
            }            
        }

        /// <summary>
        /// While synchronization runs, the record is stored but ModelLogRecordAdded is not raised.
        /// </summary>
        private void m_testLogger_LogRecordAdded(object sender, Ralsanex.Protocol.SonetSdh.Instrument8100.LogRecordEventArgs e)
        {
            // Process the new log record
            IMSLoggerInterop.ILogRecord instLog = e.LogRecord;
            processNewLogRecord(ref instLog);
        }

        private void m_testLogger_LogRecordUpdated(object sender, Ralsanex.Protocol.SonetSdh.Instrument8100.LogRecordEventArgs e)
        {
            // We're assuming this message will be always called from the instrument message thread.
            // The worker thread is not supposed to be updating any values from the model
            // and shouldnt interfere with these operations.
    
            // Locking issues will be written as if this method will always run in the message thread.
            // Also, updating a log record will not result in moving its position within the sorted look up tables,
            // since the identifier doesn't change.
   
            // We get an update with the log record reference.
            // Warning! This log record reference is only valid within the event and cannot be stored for further use.
            IMSLoggerInterop.ILogRecord instLog = e.LogRecord;
            // The record passed in the event is valid only during the event, so the model keeps
            // the new reference in place of the old one.
            IMSLoggerInterop.ILogRecord prevInstLog;
                     
            // We have to replace the reference for the corresponding log record within our data model.

            lock (m_completeSortedList.SyncRoot)
            {
               // A missing identifier yields null here; such an update is ignored, since the
               // record is not yet in the model.
               prevInstLog = (IMSLoggerInterop.ILogRecord)m_completeSortedList[instLog.Identifier];
            }
            // Maybe it was not found ?
            if (prevInstLog == null)
            {
                return;
            }
            // No problem if != null, replace with the new instance.
            // This assumes that the identifier has not been modified on this code

            // Set new value on data model.
            lock (m_completeSortedList.SyncRoot)
            {
                // Replacing the record under the same identifier keeps its sorted position.
                if (m_completeSortedList.ContainsKey(prevInstLog.Identifier))
                {
                    m_completeSortedList.Remove(prevInstLog.Identifier);
                    m_completeSortedList.Add(instLog.Identifier, instLog);
                }
                else
                {
                    throw new System.ArgumentException("Cannot update an event that is not already in the list");
                }
            }
            // Case 1 : prev filtered, new not filtered => log record shouldnt be seen anymore
            // Case 2 : prev not filtered, new filtered => log record should be added
            // Case 3 : prev filtered, new filtered => log record is refreshed, filter takes care
            // Case 4 : prev not filtered, new not filtered => nothing to do

            lock (m_filteredList.SyncRoot)
            {
                // The record is removed unconditionally and re-added only if it still fits, which
                // covers all four filter cases.
                if (m_filteredList.ContainsKey(prevInstLog.Identifier))
                {
                    // No more shown as prev but not new
                    m_filteredList.Remove(prevInstLog.Identifier);
                }
                // Show if new
                if (fitsFilters(ref instLog))
                {
                    // Raises Updated, not Added, even when the record was not shown before.
                    m_filteredList.Add(instLog);
                    if (m_modelLogRecordUpdated != null)
                    {
                        m_modelLogRecordUpdated(this, new ModelLogRecordEventArgs(instLog));
                    }
                }
                else
                {
                    if (m_modelLogRecordRemoved != null)
                    {
                        // Raises Removed even when the record was never in the filtered list.
                        m_modelLogRecordRemoved(this, new ModelLogRecordEventArgs(instLog));
                    }
                }
            }
        }
        #endregion

        #region Summary
        ///<summary>
        /// Processes the new log record to the sorted log list.
        ///</summary>
        ///<param name="logRecord">Represents the log record.</param>
        ///<exception cref="System.ArgumentException">There is already a log record with this identifier in complete list or filtered list</exception>
        #endregion Summary
        private void processNewLogRecord(ref Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ILogRecord logRecord)
        {
            // The complete list is locked before the filtered list, and is never locked while
            // holding the filtered list, so this order does not deadlock.
            lock (m_completeSortedList.SyncRoot)
            {
                if (!m_completeSortedList.ContainsKey(logRecord.Identifier))
                {
                    m_completeSortedList.Add(logRecord.Identifier, logRecord);
                }
                else
                {
                    throw new System.ArgumentException("There is already a log record with this identifier in the complete list.");
                }
            }
            // We have to process it now to check at the end if it's a previous event or a new one ...
            if (fitsFilters(ref logRecord))
            {
                lock (m_filteredList.SyncRoot)
                {
                    if (!m_filteredList.ContainsKey(logRecord.Identifier))
                    {
                        // The filtered list takes the record itself and finds its key from it,
                        // unlike the complete list.
                        m_filteredList.Add(logRecord);
                    }
                    else
                    {
                        throw new System.ArgumentException("There is already a log record with this identifier in the filtered list.");
                    }
                }
                // Records added during synchronization raise no event. Listeners get ListChanged
                // for each block instead.
                if (!m_isSynchronizationInProgress && m_modelLogRecordAdded != null)
                // If synchro in progress then we shall not fire event, nor if RI has nobody listening (ex: used for retrieving log list)
                {
                    m_modelLogRecordAdded(this, new ModelLogRecordEventArgs(logRecord));
                } 
            }
        }

        #region Summary
        ///<summary>
        /// Check if the log record fits the filters.
        ///</summary>
        ///<param name="logRecord">Represents the log record.</param>
        ///<returns>True if the log record belongs to listing.</returns>
        ///<returns>False if the log record does not belong to listing.</returns>
        #endregion Summary
        private bool fitsFilters(ref Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ILogRecord logRecord)
        {
            // Filters are applied in array order, and the first rejection stops the check. With no
            // filters, every record fits.
            bool bRet = true;
            for (int i = 0; i < m_filters.Length && bRet != false; i++)
            {
                if (!m_filters[i].Filter(ref logRecord))
                {
                    bRet = false;
                }
            }
            return bRet;
        }

        #region Summary
        ///<summary>
        /// Add a log record filter to the list of filters.
        ///</summary>
        ///<param name="logRecordFilter">Represents an implementation considering a LogRecordFilter interface.</param>
        #endregion Summary
        private void AddFilter(ILogRecordFilter logRecordFilter)
        {
            // Create whole new filter [N]
            ILogRecordFilter[] tmpFilters = new ILogRecordFilter[m_filters.Length+1];
            // Copy all in the new filter (shallow copies)
            for (int i = 0; i < m_filters.Length; i++)
            {
                // The new array is built fully before the swap, so a reader never sees a partly
                // filled array.
                tmpFilters[i] = m_filters[i];
            }
            // Add new
            tmpFilters[m_filters.Length] = logRecordFilter;

            // Swap filters
            m_filters = null;
            m_filters = tmpFilters;
            tmpFilters = null;      
        }

        #region Summary
        ///<summary>
        /// Insert a log record filter at a specific position in the list of filters.
        ///</summary>
        ///<param name="logRecordFilter">Represents an implementation considering a LogRecordFilter interface.</param>
        ///<param name="position">Represents the position where to insert the filter.</param>
        #endregion Summary
        private void InsertFilter(ILogRecordFilter logRecordFilter, int position)
        {
            // A position equal to the length appends. Valid positions run from 0 to the length
            // inclusive.
            if (position != m_filters.Length)
            {
                if (position > m_filters.Length || position < 0)
                {
                    throw new System.ArgumentOutOfRangeException("Cannot insert filter at a position outside of the filters list range.");
                }

                // Create whole new filter [N]
                ILogRecordFilter[] tmpFilters = new ILogRecordFilter[m_filters.Length + 1];

                // Copy all until position
                for (int i = 0; i < position; i++)
                {
                    // Filters before the position keep their places; those at or after it move up
                    // one. Example: inserting at 1 into [A,B] gives [A,new,B].
                    tmpFilters[i] = m_filters[i];
                }

                // Insert new filter
                tmpFilters[position] = logRecordFilter;

                // Copy remaining
                for (int i = position; i < m_filters.Length; i++)
                {
                    tmpFilters[i + 1] = m_filters[i];
                }

                // Swap filters
                m_filters = null;
                m_filters = tmpFilters;
                tmpFilters = null;  
            }
            else
            {
                AddFilter(logRecordFilter);
            }
        }


        #region Summary
        ///<summary>
        /// Clear all the filters.
        ///</summary>
        #endregion Summary
        private void ClearAllFilter()
        {
            // Nulls each slot in place, and then installs a new empty array.
            for (int i = 0; i < m_filters.Length; i++)
            {
                m_filters[i] = null;
            }
            m_filters = null;
            m_filters = new ILogRecordFilter[0];
        }

        #region Accessors
        #region Summary
        ///<summary>
        /// Represents the access to the log records. You can get log record with a specified key.
        ///</summary>
        ///<param name="key">Represents the log record key.</param>
        ///<returns>A instance of the log record.</returns>
        #endregion Summary
        public IMSLoggerInterop.ILogRecord this[int key]
        {
            // The key is a position in the filtered list, not a record identifier. Out of range
            // throws ArgumentOutOfRangeException.
            get
            {
                return (IMSLoggerInterop.ILogRecord)m_filteredList.GetByIndex(key);
            }
        }

        #region Summary
        ///<summary>
        /// Get a range of the logs records refered to a certain position.
        ///</summary>
        ///<param name="beginPosition">Represents the log record position you start from.</param>
        ///<param name="endPosition">Represents the log record position you reach.</param>
        ///<returns>An array containing a range of log records.</returns>
        ///<exception cref="System.ArgumentOutOfRangeException">End position must be greater or equal to begin position</exception>
        #endregion Summary
        public IMSLoggerInterop.ILogRecord[] GetRange(int beginPosition, int endPosition)
        {
            // An end past the last record is clamped, so an empty list makes the end -1 and the
            // call throws for any begin of 0 or more.
            lock (m_filteredList.SyncRoot)
            {
                if (endPosition >= m_filteredList.Count)
                {
                    endPosition = m_filteredList.Count - 1;
                }
                if (endPosition < beginPosition)
                {
                    throw new System.ArgumentOutOfRangeException("End position must be greater or equal to begin position.");
                }
                // The bounds are inclusive. Example: begin 10, end 19 gives 10 records.
                int count = (endPosition - beginPosition) + 1;
                IMSLoggerInterop.ILogRecord[] ret = new IMSLoggerInterop.ILogRecord[count];
                for (int i = 0; i < count; i++)
                {
                    ret[i] = (IMSLoggerInterop.ILogRecord)m_filteredList.GetByIndex(beginPosition + i);
                }
                return ret;
            }
        }


        #region Summary
        ///<summary>
        /// It returns the count of the list.
        ///</summary>
        ///<returns>Count of the list.</returns>
        #endregion Summary
        public int Count
        {
            // Counts only the records that pass the filters.
            get
            {
                int count = 0;
                count = m_filteredList.Count;
                return count;
            }
        }

        /// <summary>
        /// Takes a record identifier and returns its position in the filtered list, or -1 if it is
        /// not shown.
        /// </summary>
        public int IndexOf(Object key)
        {
            return m_filteredList.IndexOfKey(key);
        }
        #endregion
	}

	#endregion    

    #region class ListChangedEventArgs

    #region Summary
    ///<summary>
    /// <para>      Class ListChangedEventArgs</para>
    /// <para>		This class manages the EventArgs associated with the list of test logs.</para>
    ///</summary>
    #endregion
    public class ListChangedEventArgs : System.EventArgs
    {
        private int m_lastSynchronizedIdentifier = 0;
        private int m_numberOfLogRecordsToSynchronize = 0;
        private int m_synchronizedObjectsCount = 0;
        #region Accessors
        #region Summary
        ///<summary>
        /// Represents the last synchronized log identifier.
        ///</summary>
        #endregion Summary
        public int LastSynchronizedIdentifier
        {
            get 
            { 
                return m_lastSynchronizedIdentifier; 
            }
        }
        #region Summary
        ///<summary>
        /// Represents the number of log records to be synchronized.
        ///</summary>
        #endregion Summary
        public int NumberOfLogRecordsToSynchronize
        {
            get 
            { 
                return m_numberOfLogRecordsToSynchronize; 
            }
        }
        #region Summary
        ///<summary>
        /// Represents the count of the log records list.
        ///</summary>
        #endregion Summary
        public int SynchronizedObjectsCount
        {
            get 
            { 
                return m_synchronizedObjectsCount; 
            }
        }
        #endregion
        #region Constructors
        #region Summary
        ///<summary>
        /// Constructor.
        ///</summary>
        ///<param name="latestId">Represents the last synchronized log identifier.</param>
        ///<param name="totalIds">Represents the number of log records to be synchronized.</param>
        ///<param name="count">Represents the count of the log records list.</param>
        #endregion Summary
        public ListChangedEventArgs(int latestId, int totalIds, int count)
        {
            // The first value is an identifier, the second is a total number of records to
            // synchronize, and the third is a filtered count. The last two are not comparable with
            // each other.
            m_lastSynchronizedIdentifier = latestId;
            m_numberOfLogRecordsToSynchronize = totalIds;
            m_synchronizedObjectsCount = count;
        }
        #endregion
    }

    #endregion

    #region class ModelLogRecordEventArgs

    #region Summary
    ///<summary>
    /// <para>       This class manages the EventArgs associated with a test log.</para>
    ///</summary>
    #endregion
    public class ModelLogRecordEventArgs : System.EventArgs
    {
        private IMSLoggerInterop.ILogRecord m_logRecord = null;
        #region Constructors
        public ModelLogRecordEventArgs(IMSLoggerInterop.ILogRecord logRecord)
        {
            m_logRecord = logRecord;
        }
        #endregion
        #region Accessors
        #region Summary
        ///<summary>
        /// Represents the log record.
        ///</summary>
        #endregion Summary
        public IMSLoggerInterop.ILogRecord LogRecord
        {
            get
            {
                return m_logRecord;
            }
        }
        #endregion         
    }
    #endregion     
}
