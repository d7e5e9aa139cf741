// The host's part, as the engine plays it: creates the start component, calls Start() once and
// Update() about 60 times a second, and hands each line typed on standard input to the component
// with SendMessage("OnInput", line). End of input ends the program, calling OnDestroy() first.
using System;
using System.Collections.Concurrent;
using System.Threading;
using TELRELIN;

static class Program
{
    static void Main()
    {
        GameMain main = new GameMain();
        main.Start();

        ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
                lines.Enqueue(line);
            lines.Enqueue(null);
        }) { IsBackground = true };
        reader.Start();

        while (true)
        {
            string line;
            while (lines.TryDequeue(out line))
            {
                if (line == null)
                {
                    main.OnDestroy();
                    return;
                }
                main.SendMessage("OnInput", line);
            }
            main.Update();
            Thread.Sleep(1000 / 60);
        }
    }
}
