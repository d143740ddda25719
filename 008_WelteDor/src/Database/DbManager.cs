/*
 * Locates, seeds and builds Jet OLE DB connection strings for a main database file and monthly
 * visitor files, and serialises access to each of the two kinds through a system-wide named mutex.
 * Callers bracket their work with LockDb and UnlockDb for the same kind on the same thread, since
 * a mutex can only be released by the thread that acquired it. The connection-string methods go
 * through GetDbPathPrivate. It returns an existing work file or copies one from a template in a
 * Default subfolder, and that template is itself seeded from a Database folder beside the
 * executing assembly. IsDbVisitorExist, IsDbMainExist and GetDbMainPath only build and check paths
 * and create nothing.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Security.Principal;
using System.Security.AccessControl;

namespace WelteDor.Database
{
    static class DbManager 
    {
        /// <summary>
        /// Used both as the template name in the Default folder and as the working file name for
        /// the main database.
        /// </summary>
        const string MainDbName = "CALLAREL_VS200.mdb";
        /// <summary>
        /// Template for visitor files; the working visitor files get a per-month name from
        /// GetVisitorDbName instead.
        /// </summary>
        const string VisitorDbName = "CALLAREL_VS200_Visitor.mdb";

        /// <summary>
        /// Global mutex names; every process that opens the same name shares one lock per database
        /// kind.
        /// </summary>
        private const string _visitorMutexName = "{925BB8DC-9476-4D81-9257-129FFB6E2C7D}";
        private const string _mainMutexName = "{C128A8BB-A76F-44FC-B3E9-C7409765879C}";

        /// <summary>
        /// Each database kind has three fields: a lock object guarding its mutex handle field, the
        /// handle itself, and a flag that is true when this process created the named mutex.
        /// UnlockDb keeps that creator's handle open instead of disposing it.
        /// </summary>
        static object _lockMainMutex = new object();
        static Mutex _mutexMainDb = null;
        static bool _processOwnedMainMutex = false;

        static object _lockVisitorMutex = new object();
        static Mutex _mutexVisitorDb = null;
        static bool _processOwnedVisitorMutex = false;

        /// <summary>
        /// Returns true at once when this process created the mutex and still holds the handle,
        /// without changing processOwned. Otherwise it clears the field and tries to open an
        /// existing mutex of that name. It returns false when none exists, or when opening fails
        /// for another reason such as missing rights; that exception is swallowed and leaves the
        /// field null.
        /// </summary>
        private static bool OpenExistingMutex(ref Mutex mutex, ref bool processOwned, string mutexName)
        {
            if (processOwned && mutex != null)
                return true;

            mutex = null;
            bool bNotFound = false;
            try
            {
                mutex = Mutex.OpenExisting(mutexName, MutexRights.FullControl);
            }
            catch (System.Threading.WaitHandleCannotBeOpenedException)
            {
                bNotFound = true;
            }
            catch
            {
            }

            if (bNotFound)
                return false;

            if (mutex != null)
                return true;

            return false;
        }

        /// <summary>
        /// Opens the named mutex if it exists, otherwise creates it with a rule granting full
        /// control to the Everyone group, so processes under other accounts can open it too. If
        /// another process creates the same name between the two steps, or construction throws,
        /// bCreated stays false and a second open attempt decides the result.
        /// </summary>
        private static bool InitialiseMutex(ref Mutex mutex, ref bool processOwned, string mutexName)
        {
            if (OpenExistingMutex(ref mutex, ref processOwned, mutexName))
                return true;

            processOwned = false;
            bool bCreated = false;
            MutexAccessRule mutexRule = null;
            MutexSecurity mutexSecurity = null;
            try
            {
                mutexRule = new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), MutexRights.FullControl, AccessControlType.Allow);
                mutexSecurity = new MutexSecurity();
                mutexSecurity.AddAccessRule(mutexRule);
                // Created unowned; acquiring is left to WaitOne in LockDb.
                mutex = new Mutex(false, mutexName, out bCreated, mutexSecurity);
            }
            catch
            {
            }
            mutexSecurity = null;
            mutexRule = null;

            if (bCreated)
            {
                if (mutex != null)
                {
                    // Marks this process as creator, so UnlockDb keeps the handle open.
                    processOwned = true;
                    return true;
                }
            }

            return OpenExistingMutex(ref mutex, ref processOwned, mutexName);
        }

        /// <summary>
        /// Waits up to five times one second for the mutex. Returns false on a setup failure or
        /// when all attempts time out; an exception in WaitOne counts as a failed attempt, except
        /// AbandonedMutexException, which means the mutex was acquired.
        /// </summary>
        private static bool LockDb(ref object lockObject, ref Mutex mutex, ref bool processOwned, string mutexName)
        {
            // The lock covers only the handle field, never the wait, so another thread can release
            // or reinitialise the handle while this one is waiting.
            lock (lockObject)
            {
                if (!InitialiseMutex(ref mutex, ref processOwned, mutexName) || mutex == null)
                    return false;
            }

            // Each pass waits one second, so a call gives up after about five seconds of
            // contention. Between passes UnlockDb on another thread may have disposed the handle
            // and set it to null; in that case it is reopened before waiting.
            for (int i = 0; i < 5; i++)
            {
                Mutex current;
                lock (lockObject)
                {
                    if (mutex == null && !InitialiseMutex(ref mutex, ref processOwned, mutexName))
                        return false;
                    current = mutex;
                }

                bool acquired = false;
                try
                {
                    // WaitOne throws AbandonedMutexException for an abandoned mutex after
                    // acquiring it, so a lock left by a crashed process is still acquired.
                    acquired = current.WaitOne(1000);
                }
                catch (AbandonedMutexException)
                {
                    acquired = true;
                }
                catch
                {
                }

                if (acquired)
                {
                    // Ownership belongs to this thread, so a handle cleared meanwhile by another
                    // thread is reopened to keep the later release possible.
                    lock (lockObject)
                    {
                        if (mutex == null)
                            InitialiseMutex(ref mutex, ref processOwned, mutexName);
                    }
                    return true;
                }
            }

            return false;
        }

        public static bool LockDb(bool bVisitor, out string error)
        {
            // The error text is set before the attempt and left in place even on success, so only
            // the return value shows whether the lock was taken.
            error = "Can't lock database. Unexpected security error.";
            if (bVisitor)
                return LockDb(ref _lockVisitorMutex, ref _mutexVisitorDb, ref _processOwnedVisitorMutex, _visitorMutexName);

            return LockDb(ref _lockMainMutex, ref _mutexMainDb, ref _processOwnedMainMutex, _mainMutexName);
        }

        /// <summary>
        /// Releases the mutex and, unless this process created it, disposes the handle and clears
        /// the field so the next LockDb reopens it. ReleaseMutex throws when the calling thread
        /// does not own the mutex, and that exception is swallowed, so an unmatched unlock passes
        /// silently.
        /// </summary>
        private static void UnlockDb(ref object lockObject, ref Mutex mutex, ref bool processOwned)
        {
            lock (lockObject)
            {
                if (mutex == null)
                    return;

                try
                {
                    mutex.ReleaseMutex();
                }
                catch
                {
                }
                // The creating process keeps its handle, so the named mutex stays in existence
                // while it runs, even when no other process holds a handle to it.
                if (processOwned)
                    return;

                try
                {
                    mutex.Dispose();
                }
                catch
                {
                }

                try
                {
                    mutex = null;
                }
                catch
                {
                }
            }
        }

        public static void UnlockDb(bool bVisitor)
        {
            if (bVisitor)
            {
                UnlockDb(ref _lockVisitorMutex, ref _mutexVisitorDb, ref _processOwnedVisitorMutex);
                return;
            }
            UnlockDb(ref _lockMainMutex, ref _mutexMainDb, ref _processOwnedMainMutex);
        }

        /// <summary>
        /// One visitor file per month, named from year and month; March 2024 gives
        /// CALLAREL_Visit_202403.mdb.
        /// </summary>
        static string GetVisitorDbName(DateTime dt)
        {
            return string.Format("CALLAREL_Visit_{0}{1}.mdb", dt.Year.ToString("0000"), dt.Month.ToString("00"));
        }
        /// <summary>
        /// Returns true when the folder already exists or was created; any exception from
        /// CreateDirectory only turns into false.
        /// </summary>
        static bool CreateFolder(string dbFolderName)
        {
            if (Directory.Exists(dbFolderName))
                return true;

            try
            {
                Directory.CreateDirectory(dbFolderName);
                return true;
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            return false;
        }
        /// <summary>
        /// Directory of the executing assembly, or an empty string when it cannot be determined;
        /// GetDbPathPrivate treats empty as an error.
        /// </summary>
        static string ApplicationFolder
        {
            get
            {
                try
                {
                    return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                }
                catch (Exception ex)
                {
                    string msg = ex.Message;
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// File.Copy is called without overwrite, so an existing destination makes it fail with the
        /// generic copy message. dbPath stays empty on every failure.
        /// </summary>
        static bool CopyDatabase(string setupDbPath, string workDbPath, out string dbPath, out string error)
        {
            dbPath = string.Empty;
            error = string.Empty;

            if (!File.Exists(setupDbPath))
            {
                error = string.Format("File {0} not found", setupDbPath);
                return false;
            }
            try
            {
                File.Copy(setupDbPath, workDbPath);
                dbPath = workDbPath;
                return true;
            }
            catch (Exception ex)
            {
                string msg=ex.Message;
            }
            error = string.Format("Can't copy {0} to {1}", setupDbPath, workDbPath);
            return false;
        }

        /// <summary>
        /// Resolves the file to open, creating folders and files as needed. Example: dbFolderName
        /// C:\Data and a visitor date in March 2024. If C:\Data\CALLAREL_Visit_202403.mdb exists,
        /// it is returned. Otherwise C:\Data\Default\CALLAREL_VS200_Visitor.mdb is made to exist,
        /// copied if missing from the Database folder beside the assembly, and then copied to the
        /// monthly name. With bDefault the template path is returned instead of copying, but an
        /// existing work file is still found first.
        /// </summary>
        static bool GetDbPathPrivate(bool bDefault, string dbFolderName, string setupDbName, string workDbName, out string dbPath, out string error)
        {
            dbPath = string.Empty;
            error = string.Empty;

            if (string.IsNullOrWhiteSpace(dbFolderName))
            {
                error = "Unknown VS200 database folder";
                return false;
            }
            // Whitespace and trailing separators are removed so parts join with a single
            // backslash; a folder given as C:\Data\ becomes C:\Data.
            dbFolderName = dbFolderName.Trim().TrimEnd(new[] { '\\' }).TrimEnd(new[] { '/' });
            if (!CreateFolder(dbFolderName))
            {
                error = "Can't create VS200 database folder";
                return false;
            }
            workDbName = dbFolderName + "\\" + workDbName;
            if (File.Exists(workDbName))
            {
                dbPath = workDbName;
                return true;
            }

            dbFolderName += "\\Default";
            if (!CreateFolder(dbFolderName))
            {
                error = "Can't create default VS200 database folder";
                return false;
            }
            string setupDb = dbFolderName + "\\" + setupDbName;
            dbFolderName = ApplicationFolder;
            if (string.IsNullOrWhiteSpace(dbFolderName))
            {
                error = "Unknown VS200 database setup folder";
                return false;
            }
            string setupDbPath = dbFolderName + "\\Database\\" + setupDbName;

            string tmpDbPath = string.Empty;
            // The Default template is seeded only when absent; an existing copy is reused and not
            // refreshed from the application folder.
            if (!File.Exists(setupDb) && !CopyDatabase(setupDbPath, setupDb, out tmpDbPath, out error))
                return false;

            if (bDefault)
            {
                dbPath = setupDb;
                return true;
            }
            return CopyDatabase(setupDb, workDbName, out dbPath, out error);
        }

        static bool GetDbPath(bool bDefault, string dbFolderName, string setupDbName, string workDbName, out string dbPath, out string error)
        {
            return GetDbPathPrivate(bDefault, dbFolderName, setupDbName, workDbName, out dbPath, out error);
        }

        /// <summary>
        /// Builds a Jet 4.0 OLE DB connection string. Share Deny None leaves the file open to other
        /// connections and processes, so exclusive access rests on LockDb. A null or whitespace
        /// password is sent as empty.
        /// </summary>
        private static string GetDbConnectionString(string dbPath, string userName, string password)
        {
            if (string.IsNullOrWhiteSpace(password))
                password = string.Empty;

            string provider = "Microsoft.Jet.OLEDB.4.0";
            return string.Format("Provider={0};User ID={1};Data Source={2};Mode=Share Deny None;Jet OLEDB:Database Password={3};", provider, userName, dbPath, password);
        }

        public static bool GetDbMainConnectionString(string dbFolder, string userName, string password, out string connectionString, out string error)
        {
            connectionString = string.Empty;

            string dbPath = string.Empty;
            if (!GetDbPath(false, dbFolder, MainDbName, MainDbName, out dbPath, out error))
                return false;

            connectionString = GetDbConnectionString(dbPath, userName, password);
            return true;
        }

        /// <summary>
        /// A null date fails with an error; otherwise the work file for that month is found or
        /// created from the visitor template.
        /// </summary>
        public static bool GetDbVisitorConnectionString(DateTime? dt, string dbFolder, string userName, string password, out string connectionString, out string error)
        {
            connectionString = string.Empty;
            error = string.Empty;
            if (!dt.HasValue)
            {
                error = "Unknown visitor database date";
                return false;
            }
            string visitorDbName = GetVisitorDbName(dt.Value);
            string dbPath = string.Empty;
            if (!GetDbPath(false, dbFolder, VisitorDbName, visitorDbName, out dbPath, out error))
                return false;

            connectionString = GetDbConnectionString(dbPath, userName, password);
            return true;
        }

        /// <summary>
        /// Points at the template in the Default folder, unless a file named like the main database
        /// already exists directly in dbFolder; GetDbPathPrivate returns that file first.
        /// </summary>
        public static bool GetDefaultDbMainConnectionString(string dbFolder, string userName, string password, out string connectionString, out string error)
        {
            connectionString = string.Empty;

            string dbPath = string.Empty;
            if (!GetDbPath(true, dbFolder, MainDbName, MainDbName, out dbPath, out error))
                return false;

            connectionString = GetDbConnectionString(dbPath, userName, password);
            return true;
        }

        public static bool GetDefaultDbVisitorConnectionString(string dbFolder, string userName, string password, out string connectionString, out string error)
        {
            connectionString = string.Empty;

            string dbPath = string.Empty;
            if (!GetDbPath(true, dbFolder, VisitorDbName, VisitorDbName, out dbPath, out error))
                return false;

            connectionString = GetDbConnectionString(dbPath, userName, password);
            return true;
        }

        /// <summary>
        /// Checks only for the monthly file and creates nothing. False comes back both for a
        /// missing file, with an empty error, and for a null date or blank folder, with an error
        /// text.
        /// </summary>
        public static bool IsDbVisitorExist(DateTime? dt, string dbFolderName, out string error)
        {
            error = string.Empty;
            if (!dt.HasValue)
            {
                error = "Unknown visitor database date";
                return false;
            }

            if (string.IsNullOrWhiteSpace(dbFolderName))
            {
                error = "Unknown VS200 database folder";
                return false;
            }
            dbFolderName = dbFolderName.Trim().TrimEnd(new[] { '\\' }).TrimEnd(new[] { '/' });

            string dbPath = dbFolderName + "\\" + GetVisitorDbName(dt.Value);
            return File.Exists(dbPath);
        }

        public static bool IsDbMainExist(string dbFolderName, out string error)
        {
            error = string.Empty;
            if (string.IsNullOrWhiteSpace(dbFolderName))
            {
                error = "Unknown VS200 database folder";
                return false;
            }
            dbFolderName = dbFolderName.Trim().TrimEnd(new[] { '\\' }).TrimEnd(new[] { '/' });

            // Same name as MainDbName, joined without creating or copying anything.
            string dbPath = dbFolderName + "\\CALLAREL_VS200.mdb";
            return File.Exists(dbPath);
        }

        /// <summary>
        /// Builds the main database path without checking that the file exists; only a blank folder
        /// fails.
        /// </summary>
        public static bool GetDbMainPath(string dbFolderName, out string mainDbPath, out string error)
        {
            error = string.Empty;
            mainDbPath = string.Empty;
            if (string.IsNullOrWhiteSpace(dbFolderName))
            {
                error = "Unknown VS200 database folder";
                return false;
            }
            dbFolderName = dbFolderName.Trim().TrimEnd(new[] { '\\' }).TrimEnd(new[] { '/' });
            mainDbPath = dbFolderName + "\\CALLAREL_VS200.mdb";
            return true;
        }
    }
}
