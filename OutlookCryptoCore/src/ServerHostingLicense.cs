/*
 * Runs license activation and deactivation against the license service on thread-pool tasks, with
 * a fresh channel for each call. Every call sends the license code stored in
 * CryptoSetting.Instance. After the service responds, it rewrites the stored code and expiry date,
 * saves the settings and calls ServerHostingChecker.Check(true). For activation, this happens only
 * on an OkNormal or OkUpdate result. Any failure yields a null result, except a
 * proxy-authentication error, which is rethrown so the returned task faults.
 */
using OutlookCryptoCore.ServiceReference;
using System;
using System.ServiceModel;
using System.Security.Principal;
using System.Net;
using System.Threading.Tasks;

namespace OutlookCryptoCore
{
    public static class ServerHostingLicense
    {
        public static Task<GetActivationResult?> GetActivation(string newCode)
        {
            return Task.Factory.StartNew(() =>
            {
                GetActivationResult? res = null;
                try
                {
                    // The current Windows user's SID string goes into the request's macAddress
                    // field. DoDeactivation sends the same value.
                    var id = WindowsIdentity.GetCurrent().User.ToString();
                    var channel = ChannelFactory.GetChannel();
                    DoActivationNew2Request request = new DoActivationNew2Request();
                    // Both the stored code and the new one are sent. The stored code is null when
                    // no license has been activated yet.
                    request.oldLicenseCode = CryptoSetting.Instance.LicenseCode;
                    request.newLicenseCode = newCode;
                    request.macAddress = id;
                    var result = channel.DoActivationNew2(request);

                    // Any other result leaves the stored settings unchanged, but it is still
                    // returned to the caller.
                    if (result.DoActivationNew2Result == GetActivationResult.OkNormal || result.DoActivationNew2Result == GetActivationResult.OkUpdate)
                    {
                        CryptoSetting.Instance.LicenseCode = newCode;
                        CryptoSetting.Instance.LicenseLastDate = result.licenseLastDate;
                        CryptoSetting.Instance.Update();
                        ServerHostingChecker.Check(true);
                    }

                    res = result.DoActivationNew2Result;
                }
                catch (Exception ex)
                {
                    // Rethrowing faults the task, so callers awaiting it see the proxy error
                    // instead of null. Every other exception becomes a null result, including one
                    // raised while saving the settings.
                    if (IsProxyAuthentication(ex)) throw ex;
                    res = null;
                }

                return res;
            });
            
        }

        public static Task<int?> DoDeactivation()
        {
            return Task.Factory.StartNew(() =>
            {
                int? ret = null;
                try
                {
                    var channel = ChannelFactory.GetChannel();
                    var id = WindowsIdentity.GetCurrent().User.ToString();
                    // The service's number is passed through as is. The local license is cleared
                    // whenever the call completes without throwing, whatever value it returns.
                    ret = channel.DoDeactivation(CryptoSetting.Instance.LicenseCode, id);

                    CryptoSetting.Instance.LicenseCode = null;
                    CryptoSetting.Instance.LicenseLastDate = null;
                    CryptoSetting.Instance.Update();
                    ServerHostingChecker.Check(true);
                }
                catch (Exception ex)
                {
                    if (IsProxyAuthentication(ex)) throw ex;
                    ret = null;
                }

                return ret;
            });
            
        }

        public static Task<bool?> DoDeactivationAll()
        {
            return Task.Factory.StartNew(() =>
            {
                bool? ret = null;
                try
                {
                    var channel = ChannelFactory.GetChannel();
                    // Unlike DoDeactivation, only the stored license code is sent; no user SID
                    // goes with it.
                    ret = channel.DoDeactivationAll(CryptoSetting.Instance.LicenseCode);

                    CryptoSetting.Instance.LicenseCode = null;
                    CryptoSetting.Instance.LicenseLastDate = null;
                    CryptoSetting.Instance.Update();
                    ServerHostingChecker.Check(true);
                }
                catch (Exception ex)
                {
                    if (IsProxyAuthentication(ex)) throw ex;
                    ret = null;
                }

                return ret;
            });
        }

        /// <summary>
        /// True only when the exception's direct inner exception is a WebException whose HTTP
        /// response has status 407. A WebException with no response, or a 407 nested deeper than
        /// one level, does not match.
        /// </summary>
        private static bool IsProxyAuthentication(Exception ex)
        {
            if (ex != null)
            {
                if (ex.InnerException is WebException)
                {
                    WebException webEx = (WebException)ex.InnerException;
                    HttpWebResponse response = webEx.Response as HttpWebResponse;
                    if (response != null && response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
