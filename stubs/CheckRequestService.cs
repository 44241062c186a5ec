// Stand-in for the remote check-request service.
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using ZENLALIXNetworkHealthUtility;
using ZENLALIXNetworkHealthUtility.Client;
using ZENLALIXNetworkHealthUtility.Helper.Encoder;

namespace ZENLALIXNetworkHealthUtilityService
{
    public class CheckRequestService : ICheckRequest
    {
        private static string[] sessionIds;

        public bool CheckRequest(string context)
        {
            return Array.IndexOf(sessionIds, OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(HVMessageEncodingConstant.KeyName, "")) >= 0;
        }

        public static ServiceHost Start(params string[] sessionIds)
        {
            CheckRequestService.sessionIds = sessionIds;
            ServiceHost host = new ServiceHost(typeof(CheckRequestService));
            CustomBinding binding = new CustomBinding(new HVMessageEncodingBindingElement(), new HttpTransportBindingElement());
            host.AddServiceEndpoint(typeof(ICheckRequest), binding, "http://localhost:" + ServiceConstant.Port + "/ZENLALIXNetworkHealthUtilityService/BaseService/CheckRequest");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            using (Start(args))
            {
                Console.ReadLine();
            }
        }
    }
}
