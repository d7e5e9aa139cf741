using TELRELIN.Network;
using TELRELIN.Network.Protocols.GameClient.GameServer;
using Xunit;

namespace TELRELIN.Tests
{
    public class MessageTests
    {
        [Fact]
        public void PackedMessageLoadsBackThroughItsProtocolID()
        {
            A2M_ReciveEnergy sent = new A2M_ReciveEnergy { login_id = 42, EndPointID = 7, pReciverID = "to", pSenderID = "from" };
            sent.Pack();

            Assert.Equal(ProtocolID.A2M_ReciveEnergy, ProtocolBase.UnpackProtocolID(sent.Data));
            A2M_ReciveEnergy got = A2M_ReciveEnergy.Load(sent.Data);
            Assert.Equal(42, got.login_id);
            Assert.Equal(7ul, got.EndPointID);
            Assert.Equal("to", got.pReciverID);
            Assert.Equal("from", got.pSenderID);
        }
    }
}
