using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;

namespace EVBERA.CRM.Core
{
    /// <summary>
    /// A currency of the shipped data file currencies.txt (copied to bin): one line each,
    /// "CODE|Title|basic" or "CODE|Title|other".
    /// </summary>
    public class CurrencyInfo
    {
        private static List<CurrencyInfo> _all;

        public string Abbreviation { get; private set; }
        public string Title { get; private set; }
        public bool IsBasic { get; private set; }

        /// <summary>Every currency of the data file, in its order.</summary>
        public static List<CurrencyInfo> GetAll()
        {
            if (_all == null)
            {
                var folder = HttpRuntime.AppDomainAppId != null ? HttpRuntime.BinDirectory : Path.GetDirectoryName(typeof(CurrencyInfo).Assembly.Location);
                _all = File.ReadAllLines(Path.Combine(folder, "currencies.txt"))
                    .Select(line => line.Split('|'))
                    .Where(parts => parts.Length == 3)
                    .Select(parts => new CurrencyInfo { Abbreviation = parts[0], Title = parts[1], IsBasic = parts[2] == "basic" })
                    .ToList();
            }
            return _all;
        }

        public static List<CurrencyInfo> GetBasic()
        {
            return GetAll().Where(c => c.IsBasic).ToList();
        }

        public static List<CurrencyInfo> GetOther()
        {
            return GetAll().Where(c => !c.IsBasic).ToList();
        }

        /// <summary>The currency with this code, or null.</summary>
        public static CurrencyInfo Get(string abbreviation)
        {
            return GetAll().FirstOrDefault(c => string.Equals(c.Abbreviation, abbreviation, StringComparison.OrdinalIgnoreCase));
        }
    }
}
