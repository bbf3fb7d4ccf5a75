using System;
using System.Collections.Generic;
using System.Globalization;
using EVBERA.Core;
using Newtonsoft.Json;

namespace EVBERA.Web.CRM.Classes
{
    /// <summary>
    /// The CRM's tenant-wide state: Global.TenantSettings reads the stored settings afresh.
    /// </summary>
    public static class Global
    {
        public static TenantSettings TenantSettings
        {
            get { return TenantSettings.Load(); }
        }
    }

    /// <summary>
    /// The CRM's tenant settings, stored by name in crm_settings. Change a loaded copy and Save() it.
    /// </summary>
    public class TenantSettings
    {
        /// <summary>Code of the default currency (a CurrencyInfo.Abbreviation).</summary>
        public string DefaultCurrency { get; set; }

        /// <summary>Rates by currency code: the value of one unit of that currency in the default currency.</summary>
        public Dictionary<string, decimal> CurrencyRates { get; set; }

        /// <summary>Whether a company's new status goes to its persons: true yes, false no, null ask.</summary>
        public bool? ChangeContactStatusGroupAuto { get; set; }

        /// <summary>Whether a company's new tag goes to its persons: true yes, false no, null ask.</summary>
        public bool? AddTagToContactGroupAuto { get; set; }

        public static TenantSettings Load()
        {
            var values = new Dictionary<string, string>();
            foreach (var pair in Db.Query("SELECT name, value FROM crm_settings", r => new KeyValuePair<string, string>(r.GetString(0), r.IsDBNull(1) ? null : r.GetString(1))))
                values[pair.Key] = pair.Value;
            string value;
            return new TenantSettings
            {
                DefaultCurrency = values.TryGetValue("DefaultCurrency", out value) && !string.IsNullOrEmpty(value) ? value : "USD",
                CurrencyRates = values.TryGetValue("CurrencyRates", out value) && !string.IsNullOrEmpty(value)
                    ? JsonConvert.DeserializeObject<Dictionary<string, decimal>>(value)
                    : new Dictionary<string, decimal>(),
                ChangeContactStatusGroupAuto = ToBool(values, "ChangeContactStatusGroupAuto"),
                AddTagToContactGroupAuto = ToBool(values, "AddTagToContactGroupAuto"),
            };
        }

        public void Save()
        {
            Store("DefaultCurrency", DefaultCurrency);
            Store("CurrencyRates", JsonConvert.SerializeObject(CurrencyRates ?? new Dictionary<string, decimal>()));
            Store("ChangeContactStatusGroupAuto", ChangeContactStatusGroupAuto.HasValue ? ChangeContactStatusGroupAuto.Value.ToString(CultureInfo.InvariantCulture) : null);
            Store("AddTagToContactGroupAuto", AddTagToContactGroupAuto.HasValue ? AddTagToContactGroupAuto.Value.ToString(CultureInfo.InvariantCulture) : null);
        }

        private static bool? ToBool(Dictionary<string, string> values, string name)
        {
            string value;
            return values.TryGetValue(name, out value) && !string.IsNullOrEmpty(value) ? bool.Parse(value) : (bool?)null;
        }

        private static void Store(string name, string value)
        {
            Db.Execute("INSERT OR REPLACE INTO crm_settings (name, value) VALUES (?, ?)", name, value);
        }
    }
}
