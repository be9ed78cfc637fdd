/*
 * Creates a WCF client channel to the license service. The endpoint comes from the
 * OUTLOOKCRYPTO_LICENSE_URL environment variable when it is set, and from a built-in address
 * otherwise.
 */
using OutlookCryptoCore.ServiceReference;
using System;
using System.ServiceModel;

namespace OutlookCryptoCore
{
    public static class ChannelFactory
    {
        public static ILicenseService GetChannel()
        {
            EndpointAddress endpointAddress = new EndpointAddress(Environment.GetEnvironmentVariable("OUTLOOKCRYPTO_LICENSE_URL") ?? "http://license.example/LicenseService.svc");
            BasicHttpBinding httpBinding = new BasicHttpBinding()
            {
                OpenTimeout = new TimeSpan(0, 0, 15)
            };

            // A new factory is built on every call, so each caller gets its own channel with a
            // 15-second open timeout.
            var factory = new ChannelFactory<ILicenseService>(httpBinding, endpointAddress);
            return factory.CreateChannel();
        }
    }
}
