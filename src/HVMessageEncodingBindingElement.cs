/*
 * Holds the session header name, a single shared querier instance, and a message encoding binding
 * element. That element hands all encoding to an inner text encoder, and CheckRequestService uses
 * it with an HTTP transport.
 */
using System.ServiceModel.Channels;

namespace ZENLALIXNetworkHealthUtility.Helper.Encoder
{
    public class HVMessageEncodingConstant
    {
        /// <summary>
        /// CheckRequestService reads the session id from the incoming header with this name.
        /// </summary>
        public const string KeyName = "SessionId";
    }

    public class HVKeyQuerier
    {
        private static HVKeyQuerier querier = new HVKeyQuerier();
        public static HVKeyQuerier GetQuerier()
        {
            return querier;
        }
    }

    public class HVMessageEncodingBindingElement : MessageEncodingBindingElement
    {
        public static HVKeyQuerier KeyQuerier;
        private TextMessageEncodingBindingElement inner = new TextMessageEncodingBindingElement();

        public override MessageVersion MessageVersion
        {
            get { return inner.MessageVersion; }
            set { inner.MessageVersion = value; }
        }

        public override BindingElement Clone()
        {
            return new HVMessageEncodingBindingElement();
        }

        public override MessageEncoderFactory CreateMessageEncoderFactory()
        {
            // The factory comes from the inner text element, so messages are encoded as text with
            // its settings, including any MessageVersion set above.
            return inner.CreateMessageEncoderFactory();
        }
    }
}
