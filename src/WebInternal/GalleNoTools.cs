/*
 * Reads web launch parameters into the global internal settings. Each value is looked up first in
 * the page URL's query string, then by a JS-side name, and otherwise falls back to a default.
 * LoadInfo fills the billing name, socket prefix, API path and currency this way.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Tools;
using UnityEngine;
using Global = org.ElvoMex.Tools.GlobalModelFields;

namespace SolreTec.WebInternal
{
    public class GalleNoTools
    {
        public static void LoadInfo()
        {
            // The web client modules read these values when they build their URLs, so they pick up
            // whatever is set here at that time.
            Global.Internal.BillingName = GetParam("BILLING_NAME", "billing_name", "demobill");
            Global.Internal.WsPrefix = GetParam("WS_PREFIX", "ws_prefix", "");
            Global.Internal.ApiPath = GetParam("API_PATH", "api_path", "v1/api");
            Global.Internal.Currency = GetParam("CURRENCY", "currency", "");
        }

        public static string GetParam(string paramJsName, string paramQueryName, string defaultValue)
        {
            string value = WebUtils.ExtractField(Application.absoluteURL, paramQueryName);
            // An empty query value counts as missing, so a parameter given without a value falls
            // through to the JS lookup.
            if (string.IsNullOrEmpty(value))
            {
                value = WebUtils.GetParamValue(paramJsName, null);
                Log.Info($"GetParam from JS: {paramJsName}={value}");
            }else
            {
                Log.Info($"GetParam from query: {paramQueryName}={value}");
            }

            // Example: with no billing_name in the query and no BILLING_NAME from JS, the result
            // is demobill.
            if (string.IsNullOrEmpty(value))
            {
                value = defaultValue;
                Log.Info($"Set default param: {paramJsName}={value}");
            }
            return value;
        }
    }
}
