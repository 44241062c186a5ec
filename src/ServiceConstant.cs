/*
 * The HTTP port the check-request service endpoint listens on.
 */
namespace ZENLALIXNetworkHealthUtility
{
    public class ServiceConstant
    {
        public const int Port = 8733;
    }
}
