// Stand-in for the host program's option store: values are kept under OptionsPrefix + name for the run.
using System;
using System.Collections.Generic;

namespace DotNetPluginCommon
{
    public class PluginSettings
    {
        static readonly Dictionary<string, object> _Values = new Dictionary<string, object>();

        public static string OptionsPrefix { get; set; }

        public static bool UserLevel { get; set; }

        static T Get<T>(string name, T defaultValue)
        {
            object value;
            return _Values.TryGetValue(OptionsPrefix + name, out value) ? (T)Convert.ChangeType(value, typeof(T)) : defaultValue;
        }

        public static int GetIntegerOptionValue(string name, int defaultValue) { return Get(name, defaultValue); }

        public static decimal GetDecimalOptionValue(string name, decimal defaultValue) { return Get(name, defaultValue); }

        public static bool GetBooleanOptionValue(string name, bool defaultValue) { return Get(name, defaultValue); }

        public static string GetStringOptionValue(string name, string defaultValue) { return Get(name, defaultValue); }

        public static void UpdateOptionValue(string name, int value) { _Values[OptionsPrefix + name] = value; }

        public static void UpdateOptionValue(string name, double value) { _Values[OptionsPrefix + name] = value; }

        public static void UpdateOptionValue(string name, bool value) { _Values[OptionsPrefix + name] = value; }

        public static void UpdateOptionValue(string name, string value) { _Values[OptionsPrefix + name] = value; }
    }
}
