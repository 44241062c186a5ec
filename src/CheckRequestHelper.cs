/*
 * Calls a remote check service over WCF and reports whether it answered true. One lazily created
 * shared instance holds a custom binding (custom message encoding over HTTP, no default proxy,
 * three-second timeouts) and a logger that every call reuses. Each CheckRequest builds a fresh
 * client for the given host, sends the session id as a header, and logs the result and elapsed
 * time.
 */
using System;
using ZENLALIXNetworkHealthUtility;
using ZENLALIXNetworkHealthUtility.Client;
using ZENLALIXNetworkHealthUtility.Helper.Logger;
using ZENLALIXNetworkHealthUtility.Helper.Encoder;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace CaldeLix.Client
{
    public class CheckRequestHelper
    {
        private CheckRequestHelper()
        {
            HVMessageEncodingBindingElement.KeyQuerier = HVKeyQuerier.GetQuerier();

            HVMessageEncodingBindingElement hvEncoding = new HVMessageEncodingBindingElement();
            HttpTransportBindingElement httpTransport = new HttpTransportBindingElement();
            httpTransport.UseDefaultWebProxy = false;
            this.clientBinding = new CustomBinding(hvEncoding, httpTransport);
            // All three timeouts are three seconds, so an unreachable host ends quickly in the
            // catch below and yields false.
            this.clientBinding.OpenTimeout = new TimeSpan(0, 0, 3);
            this.clientBinding.SendTimeout = new TimeSpan(0, 0, 3);
            this.clientBinding.ReceiveTimeout = new TimeSpan(0, 0, 3);
            this.logger = ISBNHULogger.GetLogger();
        }

        private CustomBinding clientBinding;
        private ISBNHULogger logger;
        private static object lockThis = new object();
        private static CheckRequestHelper helper;
        public static CheckRequestHelper GetHelper()
        {
            // The lock ensures only one instance is built when several threads make the first call
            // together.
            lock (lockThis)
            {
                if (helper == null)
                {
                    helper = new CheckRequestHelper();
                }
            }
            return helper;
        }

        public bool CheckRequest(string url, string sessionId, string context)
        {
            bool returnValue = false;
            DateTime start = DateTime.Now;
            CheckRequestClient client = null;
            try
            {
                EndpointAddress endpointAddress = new EndpointAddress("http://" + url + ":" + ServiceConstant.Port + "/ZENLALIXNetworkHealthUtilityService/BaseService/CheckRequest");
                client = new CheckRequestClient(this.clientBinding, endpointAddress);
                HVMessageEncoderInspector inspector = new HVMessageEncoderInspector();
                inspector.AddHeader(HVMessageEncodingConstant.KeyName, sessionId);
                client.Endpoint.Behaviors.Add(inspector);
                client.Open();
                returnValue = client.CheckRequest(context);
                client.Close();
                // Clearing client after Close stops the catch from aborting an already closed
                // client if logging then throws.
                client = null;
                logger.Log(ISBNHULogLevel.Normal, "CheckRequestHelper", "Check {0} Result: {1}",url,returnValue);
            }
            catch (Exception e)
            {
                logger.Log(ISBNHULogLevel.Error, "CheckRequestHelper", "Check {0} Failed with {1}", url, e.Message);
                client?.Abort();
            }
            // Elapsed time is logged whether the check succeeded or failed.
            ISBNHULogger.GetLogger().Log(ISBNHULogLevel.Normal, "CheckRequestHelper.CheckRequest", "Time consumed:{0}", (DateTime.Now-start).ToString());
            return returnValue;
        }
    }
}
