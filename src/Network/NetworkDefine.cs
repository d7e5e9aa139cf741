/*
 * Result codes for connection attempts and network operations; NetworkError values take
 * declaration order from zero.
 */
namespace TELRELIN.Network
{
    public enum ConnectedResult
    {
        Success = 0,    //操作成功
        TimeOut = 1,    //连接超时
        Failure = 2     //连接失败
    }
    public enum NetworkError
    {
        None,                   //无错误
        Success,
        InvalidStatus,
        APIExcepted,
        Overflow,
        SocketError,            //Socket错误
        PacketToLarge,
        SendFailed,
        SendException,
    }
}
