// Stands in for avc2avi.exe, the outside converter frmFilePlayer's AVI Convert runs as
// `avc2avi.exe -i IN -o OUT`: it reads the download file's records (FrameLayout) and hands their
// H.264 to Debian's ffmpeg, which writes it into an AVI without re-encoding.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using IrisNetworkControllerMC;

namespace avc2avi
{
    static class Program
    {
        static int Main(string[] args)
        {
            string input = null;
            string output = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "-i")
                    input = args[i + 1];
                else if (args[i] == "-o")
                    output = args[i + 1];
            }
            if (input == null || output == null)
            {
                Console.Error.WriteLine("usage: avc2avi -i IN -o OUT");
                return 1;
            }

            // Each record is an int length and a frame body: uint sec, int msec, int key, H.264.
            byte[] file = File.ReadAllBytes(input);
            MemoryStream video = new MemoryStream();
            int count = 0;
            double firstMs = 0;
            double lastMs = 0;
            int at = 0;
            while (at + 4 + FrameLayout.HEADER <= file.Length)
            {
                int length = BitConverter.ToInt32(file, at);
                if (length < FrameLayout.HEADER || at + 4 + length > file.Length)
                    break;
                int body = at + 4;
                at = body + length;
                // Frames before the first key frame can't be decoded, so the AVI starts at it.
                if (count == 0 && BitConverter.ToInt32(file, body + FrameLayout.KEY_OFFSET) == 0)
                    continue;
                lastMs = BitConverter.ToUInt32(file, body + FrameLayout.SEC_OFFSET) * 1000.0 + BitConverter.ToInt32(file, body + FrameLayout.MSEC_OFFSET);
                if (count == 0)
                    firstMs = lastMs;
                count++;
                video.Write(file, body + FrameLayout.HEADER, length - FrameLayout.HEADER);
            }

            // The frame rate is the records' count over their time span.
            double rate = count > 1 && lastMs > firstMs ? (count - 1) * 1000.0 / (lastMs - firstMs) : 30;

            ProcessStartInfo psi = new ProcessStartInfo("ffmpeg", "-y -loglevel error -f h264 -r " + rate.ToString("0.###", CultureInfo.InvariantCulture) + " -i - -c copy \"" + output + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            Process ffmpeg = Process.Start(psi);
            video.WriteTo(ffmpeg.StandardInput.BaseStream);
            ffmpeg.StandardInput.Close();
            ffmpeg.WaitForExit();
            Console.WriteLine("{0}: {1} frames at {2:0.###} fps", output, count, rate);
            return ffmpeg.ExitCode;
        }
    }
}
