/*
 * Tests CheckRequestHelper against CheckRequestService on localhost. The check fails before the
 * host starts. While the host runs, it passes only for the session id the host was started with.
 */
using CaldeLix.Client;
using Xunit;
using ZENLALIXNetworkHealthUtilityService;

namespace CaldeLix.Tests
{
    public class CheckRequestHelperTest
    {
        [Fact]
        public void CheckRequestIsTrueOnlyForSessionsOfARunningService()
        {
            CheckRequestHelper helper = CheckRequestHelper.GetHelper();
            Assert.False(helper.CheckRequest("localhost", "session-1", "ping"));
            // Disposing the host at the end of using closes it and frees the port.
            using (CheckRequestService.Start("session-1"))
            {
                Assert.True(helper.CheckRequest("localhost", "session-1", "ping"));
                Assert.False(helper.CheckRequest("localhost", "session-2", "ping"));
            }
        }
    }
}
