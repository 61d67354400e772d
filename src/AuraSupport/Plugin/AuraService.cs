/*
 * Drives an external lighting helper over local TCP. Init may start Auras/Aura2.exe with the port
 * and then connects to it. Clear, ClearGroup and AddEffect each wrap a packet, serialize it to
 * JSON with enums written as strings, and send it as UTF-8 bytes. Init must run before any other
 * call, because the client and serializer settings are created there. Quit kills a started process
 * and closes the connection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace AuraSupportPlugin
{
    public class AuraService
    {
        private JsonSerializerSettings JsonSettings;
        private AuraClient AuraClient;
        private Process AuraProcess;

        public bool Init(ushort port)
        {
            AuraClient = new AuraClient(port);
            JsonSettings = new JsonSerializerSettings
            {
                Converters = { new StringEnumConverter() }
            };

            // The path is relative to the working directory. If the file is missing, no process is
            // started and Init only tries to connect to whatever is already listening on the port.
            var info = new FileInfo("Auras/Aura2.exe");
            if (info.Exists)
            {
                var process = new Process();
                process.EnableRaisingEvents = true;
                process.Exited += AuraProcess_Exited;

                var start = process.StartInfo;
                start.FileName = info.FullName;
                // With port 5000 the arguments become "-tcp 5000", the same port the client
                // connects to.
                start.Arguments = string.Format("-tcp {0}", port);
                start.WindowStyle = ProcessWindowStyle.Minimized;
                start.CreateNoWindow = true;

                process.Start();
                AuraProcess = process;
            }

            AuraClient.Connect();
            if (!AuraClient.Connected)
            {
                // On failure, Quit kills any helper just started so it is not left running, and
                // Init then returns false.
                Quit();
            }
            return AuraClient.Connected;
        }

        public void Quit()
        {
            if (AuraProcess != null)
            {
                // Turning events off first keeps Exited from being raised for this deliberate
                // kill.
                AuraProcess.EnableRaisingEvents = false;
                AuraProcess.Kill();
                AuraProcess.Dispose();
                AuraProcess = null;
            }
            AuraClient.Disconnect();
        }

        private void SendPacket(IAuraPacket packet)
        {
            var wrapper = new AuraPacketWrapper(packet);
            var text = JsonConvert.SerializeObject(wrapper, JsonSettings);
            // The client drops the bytes without error when not connected, and no delimiter is
            // added between messages.
            AuraClient.Send(Encoding.UTF8.GetBytes(text));
        }

        public void Clear(uint color)
        {
            var packet = new AuraPacketClear(color);
            SendPacket(packet);
        }

        public void ClearGroup(uint group)
        {
            var packet = new AuraPacketClearGroup(group);
            SendPacket(packet);
        }

        public void AddEffect(uint group, IAuraEffect effect)
        {
            var packet = new AuraPacketEffect(group, effect);
            SendPacket(packet);
        }

        private void AuraProcess_Exited(object sender, EventArgs args)
        {
        }
    }
}
