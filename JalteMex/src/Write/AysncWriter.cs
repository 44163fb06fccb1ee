/*
 * Queues write requests and writes them later from a timer, once a caller-supplied check says the
 * drive can accept writes. WriteParametersToDrive enqueues under thisLock and, if the timer is
 * idle, activates the writer through SetAsyncWriterStatus. That call notifies the
 * connection-status and status-bar callbacks and starts the timer. Each tick calls
 * WriteParameters, which deactivates the writer, drains the whole queue into one list and hands it
 * to the write callback in a single call. WritePendingParameters flushes synchronously within a
 * time limit, and Close stops the timer and discards whatever is still queued.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using ArchitectureLayer;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Parameters;

namespace JalteMex.Write
{
    public class AysncWriter<T1, T2> : IAysncWriter<T1, T2>
        where T1 : class
        where T2 : class
    {
        /// <summary>
        /// Timer period in milliseconds between write attempts.
        /// </summary>
        private const int TimerInterval = 1200;
        private readonly Func<T2, T2, bool> WriteParametersCallBack;
        private readonly Func<bool> CanWriteParameterToDrive;
        private readonly Action<bool> StatusBarUpdateCallBack;
        private readonly Action<bool> ConnectionStatusChangedCallBack;
        private readonly object thisLock;
        private Queue<T2> messageQuee;
        private Timer timer;
        private DateTime startTime;
        /// <summary>
        /// Upper bound in seconds for the flush loop in WritePendingParameters.
        /// </summary>
        private const double TimeOutSeconds = 3.5;

        public AysncWriter(Func<T2, T2, bool> writeParameters, Func<bool> canWriteParameter,
            Action<bool> statusBarUpdate, Action<bool> connectionStatusChanged)
        {
            WriteParametersCallBack = writeParameters;
            CanWriteParameterToDrive = canWriteParameter;
            StatusBarUpdateCallBack = statusBarUpdate;
            ConnectionStatusChangedCallBack = connectionStatusChanged;
            thisLock = new object();
            messageQuee = new Queue<T2>();
            InitializeTimer();
        }

        public int PendingWriteMessageCount
        {
            get { return messageQuee.Count; }
        }

        private bool IsTimeOut
        {
            get { return ((DateTime.Now - startTime).TotalSeconds) > TimeOutSeconds; }
        }

        public T1 WriteParametersToDrive(T2 args)
        {
            lock (thisLock)
            {
                messageQuee.Enqueue(args);
            }

            if (!timer.Enabled)
                SetAsyncWriterStatus(true);
            // Reports success at once, before anything is written. For T1 = object[] this is
            // {true, null}; for any other T1 the as cast yields null.
            return new Object[] {true, null} as T1;
        }

        public void WritePendingParameters()
        {
            startTime = DateTime.Now;
            // Each pass tries one drain. If the drive cannot accept writes, the loop repeats until
            // the 3.5 s limit, after which Close drops whatever is left.
            while (messageQuee.Count > 0 && !IsTimeOut)
            {
                WriteParameters();
            }

            Close();
        }

        public List<T2> GetPendingMessages()
        {
            List<T2> messages = new List<T2>();
            lock (thisLock)
            {
                if (messageQuee.Count > 0)
                    messages.AddRange(messageQuee.ToArray());
            }

            return messages;
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so this runs concurrently
        /// with callers; queue changes are made under thisLock.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            WriteParameters();
        }

        private void WriteParameters()
        {
            // When the check fails nothing changes, and the still-enabled timer tries again on the
            // next tick.
            if (CanWriteParameterToDrive.Invoke())
            {
                // Deactivating before the write means a retry enqueued by the write callback
                // reactivates the timer through WriteParametersToDrive.
                SetAsyncWriterStatus(false);
                var paramsToWrite = new List<IParameter>();
                lock (thisLock)
                {
                    if (messageQuee.Count > 0)
                    {
                        while (messageQuee.Count > 0)
                        {
                            // Entries that are not List<IParameter> are dropped. The casts to T2
                            // pass the lists only when T2 is List<IParameter>, as in
                            // NeraWriteParamInDriveV1.
                            var param = messageQuee.Dequeue() as List<IParameter>;
                            if (param != null) paramsToWrite.AddRange(param);
                        }
                    }
                }

                if (paramsToWrite.Count > 0)
                {
                    var paramsFailedToWrite = new List<IParameter>();
                    // Neither the failure list nor the callback's return value is read here;
                    // retries depend on the callback re-queuing its failures.
                    WriteParametersCallBack.Invoke(paramsToWrite as T2, paramsFailedToWrite as T2);
                }
            }
        }

        private void SetAsyncWriterStatus(bool activeFlag = true)
        {
            ConnectionStatusChangedCallBack.Invoke(activeFlag);
            timer.Enabled = activeFlag;
            StatusBarUpdateCallBack.Invoke(activeFlag);
        }

        private void InitializeTimer()
        {
            timer = new System.Timers.Timer();
            timer.Elapsed += new ElapsedEventHandler(Timer_Tick);
            timer.Interval = TimerInterval;
        }

        public void Close()
        {
            SetAsyncWriterStatus(false);
            lock (thisLock)
            {
                messageQuee.Clear();
            }
        }
    }
}
