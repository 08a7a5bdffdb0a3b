/*
 * Checks where GalleNoTools.LoadInfo takes each global field from: a non-empty query value wins,
 * an empty one gives way to the environment variable, and ApiPath, given by neither, falls back to
 * v1/api.
 */
using System;
using SolreTec.WebInternal;
using UnityEngine;
using Xunit;
using Global = org.ElvoMex.Tools.GlobalModelFields;

namespace Tests
{
    public class GalleNoToolsTests
    {
        [Fact]
        public void LoadInfoTakesTheQueryThenTheJsParameterThenTheDefault()
        {
            Application.absoluteURL = "http://127.0.0.1/index.html?billing_name=bill&currency=&ws_prefix=";
            Environment.SetEnvironmentVariable("BILLING_NAME", "js-bill");
            Environment.SetEnvironmentVariable("CURRENCY", "USD");
            try
            {
                GalleNoTools.LoadInfo();
                Assert.Equal(("bill", "USD", "", "v1/api"), (Global.Internal.BillingName, Global.Internal.Currency,
                    Global.Internal.WsPrefix, Global.Internal.ApiPath));
                // GetParam finds neither an environment value nor a non-empty currency in the
                // query, so it returns the given default.
                Assert.Equal("fallback", GalleNoTools.GetParam("NO_SUCH_PARAM", "currency", "fallback"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("BILLING_NAME", null);
                Environment.SetEnvironmentVariable("CURRENCY", null);
            }
        }
    }
}
