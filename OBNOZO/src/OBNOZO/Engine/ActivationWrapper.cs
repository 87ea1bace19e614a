/*
 * Drives licence activation through five BackgroundWorkers, one per operation. A single busy flag
 * guards all five, so only one operation runs at a time, and a call made while busy is dropped,
 * not queued. Each public method sets the flag, logs and starts its worker. DoWork calls
 * ActivationService or TillstandService off the calling thread and leaves a state, an exception or
 * a licence dictionary in Result. The completion handlers clear the flag first, so they can chain:
 * a load may start a check, and setting a code or adding a licence reloads the list, with every
 * activation result passing through ProcessActivationResult.
 */
namespace OBNOZO.Engine
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using OBNOZO.Engine.Tillstand;
    using OBNOZO.Engine.PortableSerializer;

    public class ActivationWrapper
    {
        /// <summary>
        /// Each worker is wired once in the constructor to its DoWork and completion handlers and
        /// is reused for every call of its operation.
        /// </summary>
        private BackgroundWorker checkWorker;
        private BackgroundWorker loadWorker;
        private BackgroundWorker requestWorker;
        private BackgroundWorker setCodeWorker;
        private BackgroundWorker addLicenseWorker;
        /// <summary>
        /// All callbacks are optional, since each raiser checks for null first. OnLogMessage and
        /// OnError are also invoked from inside DoWork handlers, that is, on a worker thread.
        /// </summary>
        public Action<string> OnStatusChanged;
        public Action<string> OnLogMessage;
        public Action<Exception> OnError;
        public Action<string> OnLicenseListChanged;
        public Action<string> OnActivationStateChanged;
        private int currentActivationState;
        private bool activationRequired;
        /// <summary>
        /// Shared by all five workers: set to true before RunWorkerAsync and back to false at the
        /// start of each completion handler.
        /// </summary>
        private bool isBusy;
        /// <summary>
        /// Keys are licence file names, and only the keys are sent to the activation service. The
        /// whole dictionary is replaced when a load returns one.
        /// </summary>
        private Dictionary<string, SerializedLicense> installedLicenses;
        /// <summary>
        /// Null before any check and whenever the latest result held no ActivationState, such as
        /// after an exception.
        /// </summary>
        private ActivationState? lastActivationState;
        private ActivationException lastActivationException;
        private bool hasActivationWarning;
        private bool isFreeVersion;

        public ActivationWrapper(bool activationRequired)
        {
            SetActivationRequired(activationRequired);
            // The dictionary starts empty, so a check run before LoadLicenses sends an empty file
            // list.
            SetInstalledLicenses(new Dictionary<string, SerializedLicense>());
            checkWorker = new BackgroundWorker();
            checkWorker.DoWork += CheckWorker_DoWork;
            checkWorker.RunWorkerCompleted += CheckWorker_Completed;
            loadWorker = new BackgroundWorker();
            loadWorker.DoWork += LoadWorker_DoWork;
            loadWorker.RunWorkerCompleted += LoadWorker_Completed;
            requestWorker = new BackgroundWorker();
            requestWorker.DoWork += RequestWorker_DoWork;
            requestWorker.RunWorkerCompleted += RequestWorker_Completed;
            setCodeWorker = new BackgroundWorker();
            setCodeWorker.DoWork += SetCodeWorker_DoWork;
            setCodeWorker.RunWorkerCompleted += SetCodeWorker_Completed;
            addLicenseWorker = new BackgroundWorker();
            addLicenseWorker.DoWork += AddLicenseWorker_DoWork;
            addLicenseWorker.RunWorkerCompleted += AddLicenseWorker_Completed;
        }

        public int CurrentActivationState
        {
            get { return currentActivationState; }
        }

        private void SetCurrentActivationState(int a)
        {
            currentActivationState = a;
        }

        public bool ActivationRequired
        {
            get { return activationRequired; }
        }

        private void SetActivationRequired(bool a)
        {
            activationRequired = a;
        }

        public bool IsBusy
        {
            get { return isBusy; }
        }

        private void SetIsBusy(bool a)
        {
            isBusy = a;
        }

        private void Log(string a)
        {
            if (OnLogMessage != null)
                OnLogMessage(a);
        }

        private void SetStatus(string a)
        {
            if (OnStatusChanged != null)
                OnStatusChanged(a);
        }

        private void RaiseError(Exception a)
        {
            if (OnError != null)
                OnError(a);
        }

        public Dictionary<string, SerializedLicense> InstalledLicenses
        {
            get { return installedLicenses; }
        }

        private void SetInstalledLicenses(Dictionary<string, SerializedLicense> a)
        {
            installedLicenses = a;
        }

        public ActivationState? LastActivationState
        {
            get { return lastActivationState; }
        }

        private void SetLastActivationState(ActivationState? a)
        {
            lastActivationState = a;
        }

        public ActivationException LastActivationException
        {
            get { return lastActivationException; }
        }

        private void SetLastActivationException(ActivationException a)
        {
            lastActivationException = a;
        }

        public bool HasActivationWarning
        {
            get { return hasActivationWarning; }
        }

        private void SetHasActivationWarning(bool a)
        {
            hasActivationWarning = a;
        }

        public bool IsFreeVersion
        {
            get { return isFreeVersion; }
        }

        private void SetIsFreeVersion(bool a)
        {
            isFreeVersion = a;
        }

        public void CheckActivationCode()
        {
            // Returns silently while any worker is running, so the request is lost rather than
            // queued.
            if (IsBusy)
                return;

            Log("CheckActivationCode");
            // The flag is set before RunWorkerAsync so a second call cannot reach a worker that is
            // still running, which would make RunWorkerAsync throw InvalidOperationException.
            SetIsBusy(true);
            checkWorker.RunWorkerAsync();
            SetStatus("CheckActivationCode - BackgroundWorkerRunAsync");
        }

        private void CheckWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only the file names are collected. An empty email address is passed, whereas
            // RequestWorker_DoWork passes the caller's address.
            List<string> licenseFiles = new List<string>();
            foreach (var licenseFilename in InstalledLicenses.Keys)
            {
                try
                {
                    licenseFiles.Add(licenseFilename);
                }
                catch
                { }
            }

            // An ActivationException becomes the result so ProcessActivationResult can record it.
            // Any other exception is only reported through OnError and leaves Result null, so the
            // completion handler changes no activation state.
            try
            {
                var state = ActivationService.CheckActivationState(licenseFiles, string.Empty);
                e.Result = state;
            }
            catch (ActivationException exception)
            {
                e.Result = exception;
            }
            catch (Exception exception)
            {
                RaiseError(exception);
            }
        }

        private void CheckWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // The flag is cleared before the result is processed, so callbacks raised from here
            // can start another operation.
            SetIsBusy(false);
            ProcessActivationResult(e.Result);
            SetStatus("CheckActivationCode - Ready");
        }

        public void RequestActivationCode(string emailAddress)
        {
            if (IsBusy)
                return;

            Log("RequestActivationCode");
            SetIsBusy(true);
            requestWorker.RunWorkerAsync(emailAddress);
            SetStatus("RequestActivationCode - BackgroundWorkerRunAsync");
        }

        private void RequestWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A null address leaves Result null, so the completion handler returns without
                // changing any state.
                if (e.Argument != null)
                {

                    List<string> licenseFiles = new List<string>();
                    foreach (var licenseFilename in InstalledLicenses.Keys)
                    {
                        try
                        {
                            var code = InstalledLicenses[licenseFilename];
                            licenseFiles.Add(licenseFilename);
                        }
                        catch
                        { }
                    }

                    string emailAddress = e.Argument.ToString();
                    var state = ActivationService.CheckActivationState(licenseFiles, emailAddress);

                    Log("Activation state: " + state.ToString());

                    e.Result = state;
                }
            }
            catch (Exception err)
            {
                // The exception is both stored and raised. If it is an ActivationException it is
                // recorded with a warning; any other exception leaves the defaults: free version,
                // no warning and no last state.
                e.Result = err;
                RaiseError(err);
            }
        }

        private void RequestWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            SetIsBusy(false);
            ProcessActivationResult(e.Result);
            SetStatus("CheckActivationCode - Ready");
        }

        private void ProcessActivationResult(object result)
        {
            ActivationState state;
            // Previous values are captured first so the end of the method can tell whether
            // anything visible changed.
            var lastWarningStatus = HasActivationWarning;
            var lastActivationState = LastActivationState;
            var lastActivationException = LastActivationException;
            var lastIsFreeVersion = IsFreeVersion;

            // A null result, from a failed or skipped worker, keeps every previous value and
            // raises nothing.
            if (result == null)
                return;

            // Everything is reset to the default of free version, no warning, and no state or
            // exception. Only an OK state clears the free-version flag.
            SetHasActivationWarning(false);
            SetLastActivationState(null);
            SetLastActivationException((ActivationException)null);
            SetIsFreeVersion(true);

            if (result is ActivationState)
            {
                state = (ActivationState)result;
                SetLastActivationState(state);

                // Example: Activated gives IsFreeVersion false and no warning. InvalidActivationCode
                // stores the state, sets a warning and keeps the free version.
                if (state == ActivationState.Activated)
                {
                    SetIsFreeVersion(false);
                }
                else
                {
                    SetHasActivationWarning(true);
                }
            }
            else if (result is ActivationException)
            {
                // No state is stored on this path, so LastActivationState stays null.
                SetHasActivationWarning(true);
                SetLastActivationException(result as ActivationException);
            }

            // Activation status has been determined. we parsed all cases into booleans:
            //    HasActivationWarning
            //    IsFreeVersion
            //
            // we compare the values now with their previous values. to determine if can signal an
            // 'OnActivationStateChanged'-event

            if (lastWarningStatus != HasActivationWarning ||
                lastActivationState != LastActivationState ||
                lastIsFreeVersion != IsFreeVersion)
            {
                // LastActivationException is not part of the comparison, so a new exception with
                // otherwise equal values raises nothing. Example: a previous OK result followed by
                // an ActivationException changes the warning to true, the state to null and the
                // free version to true, so the event fires.
                if (OnActivationStateChanged != null)
                    OnActivationStateChanged("Internal activation state changed");
            }
        }

        public void LoadLicenses()
        {
            if (IsBusy)
                return;

            Log("LoadLicenses");
            SetIsBusy(true);
            loadWorker.RunWorkerAsync();
            SetStatus("LoadLicenses - BackgroundWorkerRunAsync");
        }

        private void LoadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A failure is logged and raised, and the resulting null Result leaves the current
                // dictionary in place.
                var licenses = TillstandService.GetLicenses(null);
                e.Result = licenses;
            }
            catch (Exception err)
            {
                Log("ERROR: " + err.Message);
                RaiseError(err);
            }
        }

        private void LoadWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            SetIsBusy(false);
            // Only a dictionary result replaces InstalledLicenses and raises OnLicenseListChanged.
            // After a failed load the old list stays.
            var licenses = e.Result as Dictionary<string, SerializedLicense>;
            if (licenses != null)
            {
                SetInstalledLicenses(licenses);
                if (OnLicenseListChanged != null)
                    OnLicenseListChanged("Licenses Loaded");
            }
            SetStatus("LoadLicenses - Ready");

            // When activation is required, every completed load, even a failed one, is followed by
            // a check. This works because the busy flag was cleared above.
            if (ActivationRequired)
            {
                CheckActivationCode();
            }
        }

        public void SetActivationCode(string code, string email = "")
        {
            if (IsBusy)
                return;

            SetIsBusy(true);
            Log("SetActivationCode");
            // Code and email travel to the worker as a two-element list, with the email defaulting
            // to an empty string.
            setCodeWorker.RunWorkerAsync(new List<string>() { code, email });
            SetStatus("SetActivationCode - BackgroundWorkerRunAsync");
        }

        private void SetCodeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                List<string> licenseFiles = new List<string>();
                foreach (var licenseFilename in InstalledLicenses.Keys)
                {
                    try
                    {
                        licenseFiles.Add(licenseFilename);
                    }
                    catch
                    { }
                }

                if (e.Argument != null)
                {
                    var args = e.Argument as List<string>;
                    if (args != null)
                    {
                        // A null code throws here, and the catch below makes that exception the
                        // result. The code is trimmed, so surrounding whitespace is never sent.
                        string code = args[0].ToString();
                        string emailAddress = args[1];
                        code = code.Trim();
                        var state = ActivationService.SetActivationCode(licenseFiles, code, emailAddress);
                        Log("Activation state: " + state.ToString());
                        e.Result = state;
                    }
                }
            }
            catch (Exception err)
            {
                e.Result = err;
                RaiseError(err);
            }
        }

        private void SetCodeWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            SetIsBusy(false);
            ProcessActivationResult(e.Result);
            SetStatus("CheckActivationCode - Ready");

            // An exception result reloads nothing. Any state except InvalidActivationCode or
            // CriticalFailure reloads the licences, which in turn re-checks activation when it is
            // required.
            if (e.Result is ActivationState)
            {
                var state = (ActivationState)e.Result;
                switch (state)
                {
                    case ActivationState.InvalidActivationCode:
                    case ActivationState.CriticalFailure:
                        break;
                    default:
                        LoadLicenses();
                        break;
                }
            }
        }

        public void AddLicense(string newLicenseKey)
        {
            if (IsBusy)
                return;

            Log("AddLicense");
            SetIsBusy(true);
            addLicenseWorker.RunWorkerAsync(newLicenseKey);
            SetStatus("AddLicense - BackgroundWorkerRunAsync");
        }

        private void AddLicenseWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (e.Argument != null)
                {
                    string newKeyFile = e.Argument.ToString();
                    // The argument goes to SaveLicenses unchanged. Nothing is assigned on success,
                    // so Result stays null.
                    TillstandService.SaveLicenses(newKeyFile, null);
                }
            }
            catch (Exception err)
            {
                // Errors are only stored here; the completion handler reports them.
                e.Result = err;
            }
        }

        private void AddLicenseWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            SetIsBusy(false);
            // A null result means success and triggers a reload. An exception is raised with a
            // prefixed message, and the list is not reloaded.
            var exception = e.Result as Exception;
            if (exception != null)
            {
                RaiseError(new Exception("Error Loading License: " + exception.Message));
            }
            else
            {
                LoadLicenses();
            }
            SetStatus("AddLicense - Ready");
        }

        public void DeleteLicense(string licenseFilename)
        {
            // Runs on the caller's thread, not on a worker. Any exception from File.Delete is
            // swallowed, and the reload below still follows.
            try
            {
                File.Delete(licenseFilename);
            }
            catch
            { }

            // LoadLicenses does nothing while another operation is busy, so a delete made then is
            // not reflected in InstalledLicenses until the next load.
            LoadLicenses();
        }


    }
}
