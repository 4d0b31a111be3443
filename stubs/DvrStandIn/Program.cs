// Stand-in for a DVR device (not a recorder's firmware): a console program that serves the
// command link, the video links and audio as Px86_Header.cs defines them, from its command line.
//   DvrStandIn.exe <basePort> <channels> <user> <password> [yyyy-MM-ddTHH:mm:ss/yyyy-MM-ddTHH:mm:ss ...]
// Console: "motion N" or "alarm N" (N = channel, 1-based) sends that event to every logged-in session.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace DvrStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.WriteLine("usage: DvrStandIn.exe <basePort> <channels> <user> <password> [from/to ...]");
                return 1;
            }
            Dvr dvr = new Dvr();
            dvr.BasePort = int.Parse(args[0]);
            dvr.Channels = int.Parse(args[1]);
            dvr.User = args[2];
            dvr.Password = args[3];
            for (int i = 4; i < args.Length; i++)
            {
                string[] span = args[i].Split('/');
                dvr.Spans.Add(new KeyValuePair<DateTime, DateTime>(
                    DateTime.ParseExact(span[0], "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                    DateTime.ParseExact(span[1], "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)));
            }

            TalkReceiver talk = new TalkReceiver(dvr);
            talk.Start();
            CommandLink link = new CommandLink(dvr, talk);
            link.Start();
            new VideoServer(dvr).Start();
            Console.WriteLine("ready");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ');
                int ch;
                if (words.Length == 2 && int.TryParse(words[1], out ch) && ch >= 1 && ch <= dvr.Channels
                    && (words[0] == "motion" || words[0] == "alarm"))
                    link.SendEvent(words[0] == "motion" ? IrisNetworkControllerMC.CSCMD.MOTION : IrisNetworkControllerMC.CSCMD.ALARM, ch - 1);
                else if (line.Trim().Length > 0)
                    Console.WriteLine("commands: motion N, alarm N (N = 1.." + dvr.Channels + ")");
            }
            // No console (started in the background): keep serving.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
