namespace Intel.DSA.CommonCore.Controllers.Telemetry
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading.Tasks;

    using Intel.DSA.CommonCore.Controllers.Computer;
    using Intel.DSA.CommonCore.Interfaces;
    using Intel.DSA.CommonCore.Models;

    using Microsoft.Win32;

    /// <summary>
    /// Interface to interact with Lanternrock
    /// </summary>
    public class LanternRockTelemetry : ITelemetry
    {
        /// <summary>
        /// Name of the setting for sending initial settings
        /// </summary>
        private const string SENT_INITIAL_SETTINGS_SETTING_NAME = "SentInitialSettings";

        /// <summary>
        /// NO Session ID Indicate no sessionId
        /// </summary>
        public const uint NO_SESSION_ID = 0u;

        /// <summary>
        /// LanternRock instance
        /// </summary>
        private Intel.Telemetry _telemetry;

        /// <summary>
        /// Maps the ids handed to callers to live library sessions. Every read and write goes
        /// through _sessionIdGenerationLock, and an entry exists exactly while its session is open.
        /// </summary>
        private readonly Dictionary<uint, TelemetrySession> _sessions = new Dictionary<uint, TelemetrySession>();

        /// <summary>
        /// Next session Id
        /// </summary>
        private uint _nextSessionId;

        /// <summary>
        /// lock for session generation
        /// </summary>
        private readonly object _sessionIdGenerationLock = new object();

        /// <summary>
        /// common event details
        /// </summary>
        private Dictionary<string, string> _commonEventDetails;

        /// <summary>
        /// Initialize call for Lanternrock
        /// </summary>
        /// <param name="telemetryId">Guid for telemetry id</param>
        /// <param name="telemetryFolder">Telemetry folder given</param>
        /// <param name="appName">Name of the app</param>
        /// <param name="appVersion">Version of the app</param>
        /// <returns>true if successful</returns>
        public async Task<bool> Initialize(Guid telemetryId, string telemetryFolder, string appName, string appVersion)
        {
            TelemetryConfig config = new TelemetryConfig
            {
                AppName = appName,
                AppVersion = appVersion,
                TelemetryId = telemetryId.ToString("D"),
                StoreFolder = telemetryFolder
            };

            // Cleanup runs before InitializeAsync and regardless of its outcome. A null folder,
            // app name or id makes Path.Combine throw here, outside the try, so the exception
            // leaves Initialize.
            DeleteOldTelemetry(config);

            try
            {
                this._telemetry = await Intel.Telemetry.InitializeAsync(config, null);
            }
            catch
            {
                // Any initialization exception leaves _telemetry null, so IsInitialized reports
                // false and every other member becomes a no-op returning its failure value.
                this._telemetry = null;
            }

            return IsInitialized();
        }

        /// <summary>
        /// See ITelemetry.Flush
        /// </summary>
        /// <returns>result of flushing the data</returns>
        public async Task<TelemetryFlushResult> Flush()
        {
            // Consent is read once, before any await, so every branch below reports against the
            // same value.
            bool optedIn = LanternRockTelemetry.GetOptIn();

            if (!this.IsInitialized())
            {
                // Opt-in does not decide whether a flush is attempted. It only changes the
                // reported result: without consent every outcome is reported as NotSubmitted.
                return optedIn ? TelemetryFlushResult.NoListener : TelemetryFlushResult.NotSubmitted;
            }

            lock (this._sessionIdGenerationLock)
            {
                // Any session still open blocks the flush entirely, and the library is not called.
                // Callers must end all their sessions before flushing.
                if (this._sessions.Count > 0)
                {
                    // Reported as PendingData only with consent; otherwise NotSubmitted, matching
                    // the other branches.
                    return optedIn ? TelemetryFlushResult.PendingData : TelemetryFlushResult.NotSubmitted;
                }
            }

            try
            {
                if (await this._telemetry.FlushAsync(true))
                {
                    return optedIn ? TelemetryFlushResult.Success : TelemetryFlushResult.NotSubmitted;
                }
                else
                {
                    return optedIn ? TelemetryFlushResult.FlushFailure : TelemetryFlushResult.NotSubmitted;
                }
            }
            catch
            {
                return optedIn ? TelemetryFlushResult.FlushException : TelemetryFlushResult.NotSubmitted;
            }
        }

        /// <summary>
        /// De-initializes telemetry.
        /// See ITelemetry.Close
        /// </summary>
        /// <returns>Boolean indicating success or failure.</returns>
        public async Task<bool> Close()
        {
            if (!this.IsInitialized())
            {
                // Nothing is disposed when initialization never succeeded.
                return false;
            }

            try
            {
                return await this._telemetry.DeinitializeAsync();
            }
            catch
            {
                return false;
            }
            finally
            {
                // Dispose runs even when DeinitializeAsync throws or returns false. Its own
                // exceptions are swallowed so they cannot replace the value being returned.
                try
                {
                    this._telemetry.Dispose();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Gets whether opt-in consent has been granted.
        /// Exposed as a static methods for other parts of DSA to use since it is a common
        /// way to check for options and we don't want to have to make an actual
        /// LanternRockTelemetry instance to check this value.
        /// See ITelemetry.GetOptIn.
        /// </summary>
        /// <returns>Boolean indicating whether or not opt-in consent was granted.</returns>
        public static bool GetOptIn()
        {
            int? consent = null;

            try
            {
                consent = Global.Registry.GetIntValue(RegistryHive.LocalMachine, "SOFTWARE\\Intel\\SUR\\ICIP", "Consent");
            }
            catch
            {
                // Shouldn't happen.
            }

            // Only the exact value 1 counts as consent. A missing value, any other number, or a
            // failed registry read all yield false.
            return consent == 1;
        }

        /// <summary>
        /// Loads the common event details.
        /// </summary>
        /// <param name="commonEventDetails">
        /// The common event details.
        /// </param>
        public void LoadCommonEventDetails(Dictionary<TelemetryEventDetail, BaseDetailValue> commonEventDetails)
        {
            // Clearing the field first matters: ConvertDictionary merges the current common event
            // details into any TelemetryEventDetail dictionary it builds, so without this the
            // previous common details would be folded into the new set. It also leaves the field
            // null, not stale, if the conversion throws.
            this._commonEventDetails = null;
            this._commonEventDetails = ConvertDictionary(commonEventDetails);
        }

        /// <summary>
        /// Begins a session in telemetry.
        /// See ITelemetry.BeginSession overrides.
        /// </summary>
        /// <param name="sessionName">Name of the session to start.</param>
        /// <returns>ID of the created session. Use this ID with EndSession in order to destroy this session.</returns>
        public uint BeginSession(TelemetrySessionName sessionName)
        {
            return this.BeginSession(System.DateTime.MinValue, sessionName, null);
        }

        /// <summary>
        /// Begins a session in telemetry.
        /// See ITelemetry.BeginSession overrides.
        /// </summary>
        /// <param name="startTimestamp">Timestamp of when the session was started.</param>
        /// <param name="sessionName">Name of the session to start.</param>
        /// <returns>ID of the created session. Use this ID with EndSession in order to destroy this session.</returns>
        public uint BeginSession(System.DateTime startTimestamp, TelemetrySessionName sessionName)
        {
            return this.BeginSession(startTimestamp, sessionName, null);
        }

        /// <summary>
        /// Begins a session in telemetry.
        /// See ITelemetry.BeginSession overrides.
        /// </summary>
        /// <param name="sessionName">Name of the session to start.</param>
        /// <param name="sessionDetailName">Name of the session detail.</param>
        /// <param name="sessionDetailValue">Value of the session detail.</param>
        /// <returns>ID of the created session. Use this ID with EndSession in order to destroy this session.</returns>
        public uint BeginSession(TelemetrySessionName sessionName, TelemetrySessionDetail sessionDetailName, BaseDetailValue sessionDetailValue)
        {
            return this.BeginSession(System.DateTime.MinValue, sessionName, new Dictionary<TelemetrySessionDetail, BaseDetailValue> { { sessionDetailName, sessionDetailValue } });
        }

        /// <summary>
        /// Begins a session in telemetry.
        /// See ITelemetry.BeginSession overrides.
        /// </summary>
        /// <param name="startTimestamp">Timestamp of when the session was started.</param>
        /// <param name="sessionName">Name of the session to start.</param>
        /// <param name="sessionDetailName">Name of the session detail.</param>
        /// <param name="sessionDetailValue">Value of the session detail.</param>
        /// <returns>ID of the created session. Use this ID with EndSession in order to destroy this session.</returns>
        public uint BeginSession(System.DateTime startTimestamp, TelemetrySessionName sessionName, TelemetrySessionDetail sessionDetailName, BaseDetailValue sessionDetailValue)
        {
            return this.BeginSession(startTimestamp, sessionName, new Dictionary<TelemetrySessionDetail, BaseDetailValue> { { sessionDetailName, sessionDetailValue } });
        }
        
        /// <summary>
        /// Begins a session in telemetry.
        /// See ITelemetry.BeginSession overrides.
        /// </summary>
        /// <param name="sessionName">Name of the session to start.</param>
        /// <param name="details">Optional, dictionary of extra details for the session (Key: detail name, Value: detail value).</param>
        /// <returns>ID of the created session. Use this ID with EndSession in order to destroy this session.</returns>
        public uint BeginSession(TelemetrySessionName sessionName, Dictionary<TelemetrySessionDetail, BaseDetailValue> details = null)
        {
            return this.BeginSession(DateTime.MinValue, sessionName, details);
        }

        /// <summary>
        /// Begins a session in telemetry.
        /// See ITelemetry.BeginSession overrides.
        /// </summary>
        /// <param name="startTimestamp">Timestamp of when the session was started.</param>
        /// <param name="sessionName">Name of the session to start.</param>
        /// <param name="details">Optional, dictionary of extra details for the session (Key: detail name, Value: detail value).</param>
        /// <returns>ID of the created session. Use this ID with EndSession in order to destroy this session.</returns>
        public uint BeginSession(System.DateTime startTimestamp, TelemetrySessionName sessionName, Dictionary<TelemetrySessionDetail, BaseDetailValue> details = null)
        {
            if (!this.IsInitialized())
            {
                // Callers must treat NO_SESSION_ID as "no session". Passing it on to RecordEvent
                // returns false, and passing it to EndSession is ignored.
                return NO_SESSION_ID;
            }

            TelemetrySession session;

            try
            {
                // DateTime.MinValue is the marker for "no explicit start time" and selects the
                // overload without a timestamp. A caller therefore cannot pass MinValue as a real
                // start time.
                if(startTimestamp == DateTime.MinValue)
                {
                    session = this._telemetry.CreateSession(sessionName.ToString(), ConvertDictionary(details));
                }
                else
                {
                    session = this._telemetry.CreateSession(startTimestamp, sessionName.ToString(), ConvertDictionary(details));
                }
            }
            catch
            {
                // A failed creation returns NO_SESSION_ID without consuming an id or adding an
                // entry.
                return NO_SESSION_ID;
            }

            uint sessionId;
            lock (this._sessionIdGenerationLock)
            {
                // Pre-increment makes the first id 1, so the first ids handed out never equal
                // NO_SESSION_ID (0). Generating the id and inserting it under one lock keeps
                // Flush's count and the lookups in RecordEvent and EndSession consistent.
                sessionId = ++this._nextSessionId;
                this._sessions.Add(sessionId, session);
            }

            return sessionId;
        }

        /// <summary>
        /// Concludes a session in telemetry.
        /// See ITelemetry.EndSession.
        /// </summary>
        /// <param name="sessionId">ID of the session to conclude. Must have been obtained from a BeginSession call.</param>
        public void EndSession(uint sessionId)
        {
            if (!this.IsInitialized())
            {
                return;
            }

            TelemetrySession session;
            lock (this._sessionIdGenerationLock)
            {
                // Unknown or already-ended ids, including NO_SESSION_ID, are ignored, so ending a
                // session twice has no effect.
                if (!this._sessions.TryGetValue(sessionId, out session))
                {
                    return;
                }

                // The entry is removed under the lock before the session is ended, so a concurrent
                // RecordEvent can no longer find it. The library call itself runs outside the
                // lock.
                this._sessions.Remove(sessionId);
            }

            try
            {
                session.EndSession();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Records a telemetry event.
        /// See ITelemetry.RecordEvent overrides.
        /// </summary>
        /// <param name="sessionId">ID of the session to which this event belongs to.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <returns>Boolean indicating success or failure.</returns>
        public bool RecordEvent(uint sessionId, TelemetryEvent eventName)
        {
            // default(...) here is null, so this overload records the event with no details and no
            // common event details.
            return this.RecordEvent(sessionId, eventName, default(Dictionary<TelemetryEventDetail, BaseDetailValue>));
        }

        /// <summary>
        /// Records a telemetry event.
        /// See ITelemetry.RecordEvent overrides.
        /// </summary>
        /// <param name="sessionId">ID of the session to which this event belongs to.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="eventDetailName">Name of the event detail.</param>
        /// <param name="eventDetailValue">Value of the event detail.</param>
        /// <returns>Boolean indicating success or failure.</returns>
        public bool RecordEvent(uint sessionId, TelemetryEvent eventName, TelemetryEventDetail eventDetailName, BaseDetailValue eventDetailValue)
        {
            return this.RecordEvent(sessionId, eventName, new Dictionary<TelemetryEventDetail, BaseDetailValue> { { eventDetailName, eventDetailValue } });
        }

        /// <summary>
        /// Records a telemetry event.
        /// See ITelemetry.RecordEvent overrides.
        /// </summary>
        /// <param name="sessionId">ID of the session to which this event belongs to.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="details">Optional, dictionary of extra details for the event (Key: detail name, Value: detail value).</param>
        /// <returns>Boolean indicating success or failure.</returns>
        public bool RecordEvent(uint sessionId, TelemetryEvent eventName, Dictionary<TelemetryEventDetail, BaseDetailValue> details)
        {
            if (!this.IsInitialized())
            {
                return false;
            }

            TelemetrySession session;
            lock (this._sessionIdGenerationLock)
            {
                // The session is looked up under the lock but used outside it. A concurrent
                // EndSession may end it in between, and any exception from the library call is
                // then reported as false.
                if (!this._sessions.TryGetValue(sessionId, out session))
                {
                    return false;
                }
            }

            try
            {
                return session.RecordEvent(eventName.ToString(), 1, 0, ConvertDictionary(details));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Records a telemetry event.
        /// See ITelemetry.RecordEvent overrides.
        /// </summary>
        /// <param name="sessionId">ID of the session to which this event belongs to.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="data">Event attached data.</param>
        /// <param name="details">Optional, dictionary of extra details for the event (Key: detail name, Value: detail value).</param>
        /// <returns>Boolean indicating success or failure.</returns>
        public bool RecordEvent(uint sessionId, TelemetryEvent eventName, byte[] data, Dictionary<TelemetryEventDetail, BaseDetailValue> details = null)
        {
            if (!this.IsInitialized())
            {
                return false;
            }

            TelemetrySession session;
            lock (this._sessionIdGenerationLock)
            {
                if (!this._sessions.TryGetValue(sessionId, out session))
                {
                    return false;
                }
            }

            try
            {
                // Attach takes the filename by ref; whatever it writes back is not used here.
                string filename = string.Empty;
                return session.Attach(ref filename, eventName.ToString(), data, ConvertDictionary(details));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Records a single telemetry event in a singular session.
        /// See ITelemetry.RecordSingleEvent overrides.
        /// </summary>
        /// <param name="sessionName">Name of the session to start.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <returns>Boolean indicating success or failure.</returns>
        public bool RecordSingleEvent(TelemetrySessionName sessionName, TelemetryEvent eventName)
        {
            return this.RecordSingleEvent(
                System.DateTime.MinValue,
                sessionName,
                null,
                eventName,
                null);
        }

        /// <summary>
        /// Records a single telemetry event in a singular session.
        /// See ITelemetry.RecordSingleEvent overrides.
        /// </summary>
        /// <param name="startTimestamp">Timestamp of when the session was started.</param>
        /// <param name="sessionName">Name of the session to start.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <returns>Boolean indicating success or failure.</returns>
        public bool RecordSingleEvent(System.DateTime startTimestamp, TelemetrySessionName sessionName, TelemetryEvent eventName)
        {
            return this.RecordSingleEvent(
                startTimestamp,
                sessionName,
                null,
                eventName,
                null);
        }

        /// <summary>
        /// Records a single telemetry event in a singular session.
        /// See ITelemetry.RecordSingleEvent overrides.
        /// </summary>
        /// <param name="sessionName">Name of the session to start.</param>
        /// <param name="sessionDetails">Optional, details of the session to start.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <returns>Boolean indicating success or failure.</returns>
        public bool RecordSingleEvent(TelemetrySessionName sessionName, Dictionary<TelemetrySessionDetail, BaseDetailValue> sessionDetails, TelemetryEvent eventName)
        {
            return this.RecordSingleEvent(
                System.DateTime.MinValue,
                sessionName,
                sessionDetails,
                eventName,
                null);
        }

        /// <summary>
        /// Records a single telemetry event in a singular session.
        /// See ITelemetry.RecordSingleEvent overrides.
        /// </summary>
        /// <param name="sessionName">Name of the session to start.</param>
        /// <param name="sessionDetailName">Name of the session detail.</param>
        /// <param name="sessionDetailValue">Value of the session detail.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <returns>Boolean indicating success or failure.</returns>
        public bool RecordSingleEvent(TelemetrySessionName sessionName, TelemetrySessionDetail sessionDetailName, BaseDetailValue sessionDetailValue, TelemetryEvent eventName)
        {
            return this.RecordSingleEvent(
                System.DateTime.MinValue,
                sessionName,
                new Dictionary<TelemetrySessionDetail, BaseDetailValue> { { sessionDetailName, sessionDetailValue } },
                eventName,
                null);
        }

        /// <summary>
        /// Records a single telemetry event in a singular session.
        /// See ITelemetry.RecordSingleEvent overrides.
        /// </summary>
        /// <param name="sessionName">Name of the session to start.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="eventDetails">Optional, details of the event.</param>
        /// <returns>Boolean indicating success or failure.</returns>
        public bool RecordSingleEvent(TelemetrySessionName sessionName, TelemetryEvent eventName, Dictionary<TelemetryEventDetail, BaseDetailValue> eventDetails)
        {
            return this.RecordSingleEvent(
                System.DateTime.MinValue,
                sessionName,
                null,
                eventName,
                eventDetails);
        }

        /// <summary>
        /// Records a single telemetry event in a singular session.
        /// See ITelemetry.RecordSingleEvent overrides.
        /// </summary>
        /// <param name="startTimestamp">Timestamp of when the session was started..</param>
        /// <param name="sessionName">Name of the session to start.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="eventDetails">Optional, details of the event.</param>
        /// <returns>Boolean indicating success or failure.</returns>
        public bool RecordSingleEvent(System.DateTime startTimestamp, TelemetrySessionName sessionName, TelemetryEvent eventName, Dictionary<TelemetryEventDetail, BaseDetailValue> eventDetails)
        {
            return this.RecordSingleEvent(
                startTimestamp,
                sessionName,
                null,
                eventName,
                eventDetails);
        }

        /// <summary>
        /// Records a single telemetry event in a singular session.
        /// See ITelemetry.RecordSingleEvent overrides.
        /// </summary>
        /// <param name="sessionName">Name of the session to start.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="eventDetailName">Name of the event detail.</param>
        /// <param name="eventDetailValue">Value of the event detail.</param>
        /// <returns>Boolean indicating success or failure.</returns>
        public bool RecordSingleEvent(TelemetrySessionName sessionName, TelemetryEvent eventName, TelemetryEventDetail eventDetailName, BaseDetailValue eventDetailValue)
        {
            return this.RecordSingleEvent(
                System.DateTime.MinValue,
                sessionName,
                null,
                eventName,
                new Dictionary<TelemetryEventDetail, BaseDetailValue> { { eventDetailName, eventDetailValue } });
        }

        /// <summary>
        /// Records a single telemetry event in a singular session.
        /// See ITelemetry.RecordSingleEvent overrides.
        /// </summary>
        /// <param name="sessionName">Name of the session to start.</param>
        /// <param name="sessionDetails">Optional, details of the session to start.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="eventDetails">Optional, details of the event.</param>
        /// <returns>Boolean indicating success or failure.</returns>
        public bool RecordSingleEvent(
            TelemetrySessionName sessionName,
            Dictionary<TelemetrySessionDetail, BaseDetailValue> sessionDetails,
            TelemetryEvent eventName,
            Dictionary<TelemetryEventDetail, BaseDetailValue> eventDetails)
        {
            return this.RecordSingleEvent(
                System.DateTime.MinValue,
                sessionName,
                sessionDetails,
                eventName,
                eventDetails);
        }

        /// <summary>
        /// Records a single telemetry event in a singular session.
        /// See ITelemetry.RecordSingleEvent overrides.
        /// </summary>
        /// <param name="startTimestamp">Timestamp of when the session was started.</param>
        /// <param name="sessionName">Name of the session to start.</param>
        /// <param name="sessionDetails">Optional, details of the session to start.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="eventDetails">Optional, details of the event.</param>
        /// <returns>Boolean indicating success or failure.</returns>
        public bool RecordSingleEvent(
            System.DateTime startTimestamp,
            TelemetrySessionName sessionName,
            Dictionary<TelemetrySessionDetail, BaseDetailValue> sessionDetails,
            TelemetryEvent eventName,
            Dictionary<TelemetryEventDetail, BaseDetailValue> eventDetails)
        {
            if (!this.IsInitialized())
            {
                return false;
            }

            // Form a session for this event.
            uint tempSessionId = this.BeginSession(startTimestamp, sessionName, sessionDetails);
            // If BeginSession failed, tempSessionId is NO_SESSION_ID, which is never a key in
            // _sessions. RecordEvent then returns false, and EndSession below does nothing.
            bool result = this.RecordEvent(tempSessionId, eventName, eventDetails);

            // Terminate the session.
            this.EndSession(tempSessionId);

            // Return the result.
            return result;
        }
        
        /// <summary>
        /// Sets whether the initial settings are sent or not
        /// </summary>
        /// <param name="value">Value to set</param>
        public void SetSentInitialSettings(bool value)
        {
            try
            {
                // Only set the setting if telemetry is enabled
                if (this.IsInitialized())
                {
                    // Set the setting                        
                    SettingsSourceController settings = new SettingsSourceController();
                    // The setting is persisted only while telemetry is initialized, and storage
                    // failures are swallowed, so the caller cannot tell whether the value was
                    // stored.
                    settings.SaveBoolSetting(SENT_INITIAL_SETTINGS_SETTING_NAME, value);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets whether the initial setting value is set or not
        /// </summary>
        /// <returns>value true if the initial setting has been set</returns>
        public bool GetSentInitialSettings()
        {
            if (this.IsInitialized())
            {
                try
                {
                    SettingsSourceController settings = new SettingsSourceController();
                    // A missing setting reads as false, as do a read failure and an uninitialized
                    // instance.
                    return settings.ReadBoolSetting(SENT_INITIAL_SETTINGS_SETTING_NAME) ?? false;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gets whether lanternrock is initialized.        
        /// </summary>
        /// <returns>true if initialized</returns>
        private bool IsInitialized()
        {
            // Both checks are needed: _telemetry is null after a failed InitializeAsync, and a
            // non-null instance may still report itself uninitialized.
            return this._telemetry != null && this._telemetry.IsInitialized;
        }

        /// <summary>
        /// Converts a dictionary of detail names and values from LanternRockTelemetry classes to LanternRock ones.
        /// </summary>
        /// <typeparam name="T">
        /// Type of the dictionary.
        /// </typeparam>
        /// <param name="details">
        /// Dictionary of details to convert from.
        /// </param>
        /// <returns>
        /// Converted details.
        /// </returns>
        private Dictionary<string, string> ConvertDictionary<T>(Dictionary<T, BaseDetailValue> details)
        {
            // A null input returns null before common event details are merged, so an event
            // recorded with no details carries no common event details either. Only a non-null
            // dictionary, even an empty one, picks them up.
            if (details == null)
            {
                return null;
            }

            Dictionary<string, string> newDetails = new Dictionary<string, string>(details.Count);

            foreach (T key in details.Keys)
            {
                // Keys become their ToString text. Two keys with the same text make Add throw; the
                // public callers catch this and report failure.
                newDetails.Add(key.ToString(), details[key].GetValue());
            }

            // Only event details get the common details; session detail dictionaries pass through
            // as given.
            if (typeof(T) == typeof(TelemetryEventDetail))
            {
                this.AddCommonEventDetails(newDetails);
            }

            return newDetails;
        }

        /// <summary>
        /// Adds in the common event details to the event details
        /// </summary>
        /// <param name="eventDetails">
        /// Save the results in this dictionary
        /// </param>
        private void AddCommonEventDetails(Dictionary<string, string> eventDetails)
        {
            if (this._commonEventDetails == null)
            {
                return;
            }

            foreach (KeyValuePair<string, string> commonDetail in this._commonEventDetails)
            {
                // Event-specific values win: a common detail is added only when the event did not
                // already supply that key.
                if (!eventDetails.ContainsKey(commonDetail.Key))
                {
                    eventDetails.Add(commonDetail.Key, commonDetail.Value);
                }
            }
        }

        /// <summary>
        /// Delete old telemetry files
        /// </summary>
        /// <param name="cfg">Config to help delete or find the folder containing old telemetry files to delete</param>
        private void DeleteOldTelemetry(TelemetryConfig cfg)
        {
            // For example, StoreFolder "C:\T" and AppName "App" give "C:\T\App\<TelemetryId>",
            // with "attachments" and "telemetry" subfolders below it.
            string logFolder = Path.Combine(cfg.StoreFolder, cfg.AppName, cfg.TelemetryId);

            try
            {
                // First delete attachments since we need to be able to read the file sizes
                this.DeleteTelemetryFiles(Path.Combine(logFolder, "attachments"));
            }
            catch
            {
            }

            // Each folder has its own try, so a failure in the attachments folder does not prevent
            // cleaning the telemetry folder.
            try
            {
                this.DeleteTelemetryFiles(Path.Combine(logFolder, "telemetry"));
            }
            catch
            {
            }
        }

        /// <summary>
        /// This function checks if a folder is safe for DSA to work with
        /// If the folder passes the file system screening it deletes all the files older than 7 days
        /// </summary>
        /// <param name="folder">Folder we wish to clean</param>
        private void DeleteTelemetryFiles(string folder)
        {
            // File System Safety controller
            FileSystemSafetyController safetyController = new FileSystemSafetyController(new FileSystemController());

            // First check if the log folder passes the safety test
            if (safetyController.IsDirectorySafe(folder) != PathSafetyEnum.SafeDirectory)
            {
                // A folder that fails the safety check is skipped entirely, whatever the age of
                // its files.
                return;
            }

            DateTime currentTime = DateTime.Now;
            // A file is old when its creation time, in local time like the cutoff, is more than 7
            // days back. With now at noon on the 10th, the cutoff is noon on the 3rd. Only files
            // directly in the folder are considered; subfolders are left alone.
            DateTime timeToConsiderOld = currentTime.AddDays(-7d);

            // Get all the log files and try to delete all
            foreach (string logFile in Directory.GetFiles(folder))
            {
                // Check if file passes safety test
                if (safetyController.IsFileSafe(logFile) != PathSafetyEnum.SafeFile)
                {
                    // A file that fails the safety check is kept regardless of its age.
                    continue;
                }

                FileInfo fileInfo;

                // Try to get information about the file
                try
                {
                    fileInfo = new FileInfo(logFile);
                }
                catch
                {
                    // A path FileInfo cannot represent is skipped rather than ending the whole
                    // cleanup.
                    continue;
                }

                // Check if this file is old
                if (fileInfo.CreationTime < timeToConsiderOld)
                {
                    // The comparison is strict, so a file created exactly at the cutoff is kept.
                    try
                    {
                        // Delete the file
                        File.Delete(logFile);
                    }
                    catch
                    {
                        // Since these are just log files it doesn't matter if we delete them or not.  If we can't for some reason just ignore what we cant
                    }
                }
            }
        }
    }
}
