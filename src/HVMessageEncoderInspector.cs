/*
 * Adds fixed headers to outgoing client requests. AddHeader stores each header in a list. Once
 * this object is added as an endpoint behavior, ApplyClientBehavior registers it as a message
 * inspector. BeforeSendRequest then copies the list into every request at send time, so a header
 * added before a send is included in it.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace ZENLALIXNetworkHealthUtility.Helper.Encoder
{
    public class HVMessageEncoderInspector : IEndpointBehavior, IClientMessageInspector
    {
        private List<MessageHeader> headers = new List<MessageHeader>();

        public void AddHeader(string name, string value)
        {
            // The header gets an empty namespace, so a receiver must look it up by name with "" as
            // the namespace, as CheckRequestService does.
            headers.Add(MessageHeader.CreateHeader(name, "", value));
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(this);
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            foreach (MessageHeader header in headers)
            {
                request.Headers.Add(header);
            }
            // No correlation state is needed, because AfterReceiveReply ignores the reply.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        /// <summary>
        /// These endpoint members are empty, so the class has no effect on a service-side endpoint.
        /// </summary>
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
