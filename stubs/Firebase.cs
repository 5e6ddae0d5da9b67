// Stand-in for the Firebase services the scripts call (Firebase app set-up, Remote Config and
// Analytics). There is no Firebase backend here: the "server" values come from a local file of
// `key=value` lines named by the FIREBASE_REMOTE_CONFIG environment variable.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace Firebase
{
    public enum DependencyStatus { Available, UnavailableOther }

    public class FirebaseApp
    {
        static readonly FirebaseApp defaultInstance = new FirebaseApp();

        public static FirebaseApp DefaultInstance { get { return defaultInstance; } }

        // Nothing to check or fix here: every dependency is reported as available.
        public static Task<DependencyStatus> CheckAndFixDependenciesAsync()
        {
            return Task.FromResult(DependencyStatus.Available);
        }
    }
}

namespace Firebase.RemoteConfig
{
    public enum LastFetchStatus { Success, Failure, Pending }

    public enum FetchFailureReason { Error, Throttled }

    // A snapshot of the outcome of the last fetch; each fetch makes a new one.
    public class ConfigInfo
    {
        public LastFetchStatus LastFetchStatus { get; internal set; }
        public FetchFailureReason LastFetchFailureReason { get; internal set; }
        public DateTime FetchTime { get; internal set; }
        public DateTime ThrottledEndTime { get; internal set; }
    }

    public class ConfigValue
    {
        readonly string text;

        internal ConfigValue(string text)
        {
            this.text = text == null ? "" : text.Trim();
        }

        public bool BooleanValue
        {
            get
            {
                bool b;
                if (bool.TryParse(text, out b)) return b;
                return text == "1";
            }
        }

        public long LongValue
        {
            get
            {
                long l;
                return long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l) ? l : 0;
            }
        }
    }

    public static class FirebaseRemoteConfig
    {
        const string FileVariable = "FIREBASE_REMOTE_CONFIG";

        static readonly object gate = new object();
        static Dictionary<string, string> defaults = new Dictionary<string, string>();
        static Dictionary<string, string> fetched = new Dictionary<string, string>();
        static Dictionary<string, string> active = new Dictionary<string, string>();
        static bool fetchedWaiting;
        static ConfigInfo info = new ConfigInfo { LastFetchStatus = LastFetchStatus.Pending };

        public static ConfigInfo Info
        {
            get { lock (gate) return info; }
        }

        public static void SetDefaults(IDictionary<string, object> values)
        {
            var copy = new Dictionary<string, string>();
            if (values != null)
                foreach (var pair in values)
                    copy[pair.Key] = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
            lock (gate) defaults = copy;
        }

        // Reads the file named by FIREBASE_REMOTE_CONFIG. The task always completes; a missing
        // setting or file shows as a Failure with reason Error in Info.
        public static Task FetchAsync(TimeSpan cacheExpiration)
        {
            string path = Environment.GetEnvironmentVariable(FileVariable);
            Dictionary<string, string> values = null;
            if (!string.IsNullOrEmpty(path) && File.Exists(path)) values = ReadFile(path);

            lock (gate)
            {
                if (values != null)
                {
                    fetched = values;
                    fetchedWaiting = true;
                    info = new ConfigInfo { LastFetchStatus = LastFetchStatus.Success, FetchTime = DateTime.Now };
                }
                else
                {
                    info = new ConfigInfo
                    {
                        LastFetchStatus = LastFetchStatus.Failure,
                        LastFetchFailureReason = FetchFailureReason.Error,
                        FetchTime = info.FetchTime
                    };
                }
            }
            if (values == null)
                UnityEngine.Debug.Log("Remote Config: no values to fetch (" + FileVariable + " unset or file missing)");
            return Task.CompletedTask;
        }

        // Makes the values of the last successful fetch active; false when there is nothing new.
        public static bool ActivateFetched()
        {
            lock (gate)
            {
                if (!fetchedWaiting) return false;
                active = new Dictionary<string, string>(fetched);
                fetchedWaiting = false;
                return true;
            }
        }

        public static ConfigValue GetValue(string key)
        {
            lock (gate)
            {
                string text;
                if (active.TryGetValue(key, out text) || defaults.TryGetValue(key, out text))
                    return new ConfigValue(text);
                return new ConfigValue("");
            }
        }

        // For tests: forget defaults, fetched and active values and the last fetch.
        public static void Reset()
        {
            lock (gate)
            {
                defaults = new Dictionary<string, string>();
                fetched = new Dictionary<string, string>();
                active = new Dictionary<string, string>();
                fetchedWaiting = false;
                info = new ConfigInfo { LastFetchStatus = LastFetchStatus.Pending };
            }
        }

        static Dictionary<string, string> ReadFile(string path)
        {
            var values = new Dictionary<string, string>();
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return values;
        }
    }
}

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name)
        {
            UnityEngine.Debug.Log("Analytics event: " + name);
        }
    }
}
