// Stands in for the LED controller card (a device): the console program that runs Card on
// 127.0.0.1 until Enter is pressed.
using System;
using System.IO;

namespace CardSim
{
    public static class Program
    {
        /// <summary>
        /// CardSim [--port 5000] [--fj 1] [--version V5|V6] [--dir folder] [--cardno number]
        /// [--width dots] [--height dots] [--color 0|1|2|3]: the last four give the screen the
        /// card was configured for (card number, size, colour type).
        /// </summary>
        public static void Main(string[] args)
        {
            int port = 5000;
            int fj = 1;
            string dir = Path.Combine(Path.GetTempPath(), "CardSim");
            string version = null;
            string cardNo = null;
            int width = 0, height = 0, color = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--fj": fj = int.Parse(args[i + 1]); break;
                    case "--dir": dir = args[i + 1]; break;
                    case "--version": version = args[i + 1]; break;
                    case "--cardno": cardNo = args[i + 1]; break;
                    case "--width": width = int.Parse(args[i + 1]); break;
                    case "--height": height = int.Parse(args[i + 1]); break;
                    case "--color": color = int.Parse(args[i + 1]); break;
                }
            }
            var card = new Card(port, dir, fj, Console.Out) { Version = version, CardNo = cardNo, Width = width, Height = height, Color = color };
            card.Start();
            Console.WriteLine("CardSim: {0} card fj {1} on 127.0.0.1:{2} (UDP), received data saved in {3}", version ?? "V5/V6", fj, card.Port, dir);
            Console.WriteLine("Configured for a {0}x{1} screen, colour type {2}, card number '{3}'", width, height, color, cardNo);
            Console.WriteLine("Press Enter to stop.");
            if (Console.ReadLine() == null)
            {
                // 无控制台输入（后台运行）时一直运行
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            card.Stop();
        }
    }
}
