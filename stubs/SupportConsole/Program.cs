// Stand-in for the remote-support console that the troubleshoot assistant opens a session with: it accepts the tool's sessions on HOST:PORT and prints every line the tool sends.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SupportConsole
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2 || args[0] != "--listen")
            {
                Console.Error.WriteLine("SupportConsole.exe --listen HOST:PORT");
                return 2;
            }
            string[] address = args[1].Split(':');
            TcpListener listener = new TcpListener(IPAddress.Parse(address[0]), int.Parse(address[1]));
            listener.Start();
            Console.WriteLine("support console listening on " + args[1]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => show(client)) { IsBackground = true }.Start();
            }
        }

        static void show(TcpClient client)
        {
            string from = client.Client.RemoteEndPoint.ToString();
            Console.WriteLine("session from " + from);
            try
            {
                using (StreamReader lines = new StreamReader(client.GetStream(), Encoding.UTF8))
                {
                    string line;
                    while ((line = lines.ReadLine()) != null)
                    {
                        Console.WriteLine(from + " | " + line);
                    }
                }
            }
            catch (IOException)
            {
            }
            Console.WriteLine("session from " + from + " ended");
            client.Close();
        }
    }
}
