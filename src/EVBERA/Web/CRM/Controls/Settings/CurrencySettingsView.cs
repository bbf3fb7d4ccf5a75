/*
 * Supplies the currency settings view with the tenant's basic and other currency lists and tells
 * which abbreviation is the default; each property calls CurrencyInfo again on every read.
 */
using System.Collections.Generic;
using EVBERA.CRM.Core;
using EVBERA.Web.CRM.Classes;

namespace EVBERA.Web.CRM.Controls.Settings
{
    /// <summary>The default currency and the rates of other currencies against it.</summary>
    public class CurrencySettingsView : SettingsViewBase
    {
        protected override string ViewName
        {
            get { return "currency"; }
        }

        protected List<CurrencyInfo> BasicCurrencyRates
        {
            get { return CurrencyInfo.GetBasic(); }
        }

        protected List<CurrencyInfo> OtherCurrencyRates
        {
            get { return CurrencyInfo.GetOther(); }
        }

        protected bool IsSelectedBidCurrency(string abbreviation)
        {
            // The string comparison is ordinal and case-sensitive, so "usd" does not match a
            // default of "USD".
            return abbreviation == Global.TenantSettings.DefaultCurrency;
        }
    }
}
