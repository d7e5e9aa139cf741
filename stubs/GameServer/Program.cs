using System;
using System.Threading;
using TELRELIN.Debug.Loggers;
using TELRELIN.GameData;

namespace TELRELIN.Stubs
{
    static class Program
    {
        static void Main()
        {
            Logger.Instance.Initialize(new DebugLogTarget());
            GameDataLoader.LoadAll();
            _CONNECTION_ row = _GAMEDATA_<uint, _CONNECTION_>.GetByIndex(0);
            GameServer server = new GameServer(row.pIP, row.wPort);
            server.Start();
            Console.WriteLine("Game server stand-in on " + row.pIP + ":" + row.wPort + ", Ctrl+C ends it");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
