/*
 * Client proxy for a single operation: CheckRequest sends the context string over a channel built
 * from the given binding and address, and returns the service's bool reply.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace ZENLALIXNetworkHealthUtility.Client
{
    [ServiceContract]
    public interface ICheckRequest
    {
        [OperationContract]
        bool CheckRequest(string context);
    }

    public class CheckRequestClient : ClientBase<ICheckRequest>
    {
        public CheckRequestClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public bool CheckRequest(string context)
        {
            return Channel.CheckRequest(context);
        }
    }
}
