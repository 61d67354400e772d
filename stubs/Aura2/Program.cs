// A stand-in for Auras/Aura2.exe, the program that drives the Aura keyboard's lights.
// It lights nothing: it listens on loopback at "-tcp <port>", accepts AuraService's
// connection, prints each JSON packet it receives on a line of its own, and ends when
// the connection closes.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Aura2
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = ushort.Parse(args[Array.IndexOf(args, "-tcp") + 1]);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Listening on port {0}", port);

            using (var client = listener.AcceptTcpClient())
            using (var reader = new JsonTextReader(new StreamReader(client.GetStream())) { SupportMultipleContent = true })
            {
                listener.Stop();
                while (reader.Read())
                {
                    Console.WriteLine(JToken.ReadFrom(reader).ToString(Formatting.None));
                }
            }
        }
    }
}
