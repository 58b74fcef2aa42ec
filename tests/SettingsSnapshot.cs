/*
 * Copies each Settings.Default property value by name when built, and on dispose writes every one
 * back and saves, so tests that change or save settings leave the stored settings as they were.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using MEdiaSpaceCore.Properties;

namespace MEdiaSpaceCore.Tests
{
    /// <summary>Puts Settings.Default back as it was, and saves it, when disposed.</summary>
    class SettingsSnapshot : IDisposable
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public SettingsSnapshot()
        {
            foreach (SettingsProperty property in Settings.Default.Properties)
                _values[property.Name] = Settings.Default[property.Name];
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, object> value in _values)
                Settings.Default[value.Key] = value.Value;
            Settings.Default.Save();
        }
    }
}
