/*
 * Tests AuraService against a loopback TcpListener that plays the part of Aura2. xUnit builds a
 * fresh instance for each test, so each test gets its own listener on a free port, and Connect
 * calls Init with that port. One test places a shell script at Auras/Aura2.exe to check that Init
 * launches it with "-tcp" and the port, and that both Quit and a failed Init end it. The others
 * check the exact JSON bytes that Clear, ClearGroup and AddEffect write, and that Quit closes the
 * socket.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Versioning;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

namespace AuraSupportPlugin
{
    // One class, so that no other test of AuraService runs while Auras/Aura2.exe is in place.
    public class AuraServiceTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system pick a free port, which the Port property reads back
        /// once Start has run.
        /// </summary>
        private readonly TcpListener Listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly AuraService Service = new AuraService();

        public AuraServiceTests()
        {
            Listener.Start();
        }

        public void Dispose()
        {
            Listener.Stop();
        }

        private ushort Port
        {
            get { return (ushort)((IPEndPoint)Listener.LocalEndpoint).Port; }
        }

        private Socket Connect()
        {
            // Init must return true; AcceptSocket then takes the connection it opened from the
            // listener's queue.
            Assert.True(Service.Init(Port));
            var socket = Listener.AcceptSocket();
            // Makes a Receive that gets no data throw after five seconds instead of hanging the
            // test.
            socket.ReceiveTimeout = 5000;
            return socket;
        }

        [Fact]
        [UnsupportedOSPlatform("windows")]
        public void InitStartsAura2WithThePortAndQuitEndsIt()
        {
            Directory.CreateDirectory("Auras");
            try
            {
                // The script writes its own pid and arguments to a temporary file and then renames
                // it, so the test never reads half a line. After one second it touches
                // Auras/alive, and exec keeps the same pid for the long sleep.
                File.WriteAllText("Auras/Aura2.exe", "#!/bin/sh\necho \"$$ $@\" > Auras/args.tmp\nmv Auras/args.tmp Auras/args\nsleep 1\ntouch Auras/alive\nexec sleep 60\n");
                // The execute bit lets the script be launched; SetUnixFileMode throws on Windows,
                // as the attribute on this test notes.
                File.SetUnixFileMode("Auras/Aura2.exe", UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);

                using (Connect())
                {
                    // Waits at most 100 × 50 ms, about five seconds, for the script to report.
                    for (var i = 0; i < 100 && !File.Exists("Auras/args"); i++)
                    {
                        Thread.Sleep(50);
                    }
                    // Splitting at the first space only gives the pid in args[0] and the whole
                    // argument string in args[1].
                    var args = File.ReadAllText("Auras/args").Trim().Split(' ', 2);
                    Assert.Equal("-tcp " + Port, args[1]);

                    // The process is looked up before Quit, because GetProcessById throws once the
                    // pid has exited.
                    var process = Process.GetProcessById(int.Parse(args[0]));
                    Service.Quit();
                    Assert.True(process.WaitForExit(5000));
                }

                // Aura2.exe is not listening yet: Init returns false and ends it, and a later Quit is harmless.
                Listener.Stop();
                // Removes the first run's marker so that only a script from this Init could
                // recreate it.
                File.Delete("Auras/alive");
                Assert.False(Service.Init(Port));
                // Two seconds exceeds the script's one-second sleep, so a surviving script would
                // have touched Auras/alive by now.
                Thread.Sleep(2000);
                Assert.False(File.Exists("Auras/alive"));
                Service.Quit();
            }
            finally
            {
                // The recursive delete removes the script and its marker files even when an
                // assertion has failed.
                Directory.Delete("Auras", true);
            }
        }

        [Fact]
        public void ClearClearGroupAndAddEffectSendTheirJson()
        {
            using (var socket = Connect())
            {
                var keys = AuraHelper.GetAuraKeys(KeyCode.W, KeyCode.A);
                Service.Clear(AuraColor.Red(255));
                Service.ClearGroup(2);
                Service.AddEffect(1, new AuraEffectStatic(AuraColor.Red(255), keys, 5f));
                Service.AddEffect(2, new AuraEffectFlash(AuraColor.Green(128), keys, 0.5f, 3));
                Service.AddEffect(3, new AuraEffectFadeOut(AuraColor.Blue(1), keys, 1.25f));

                // Packets arrive back to back with no separator. Green(128) packs to 0x8000
                // (32768) and Blue(1) to 0x10000 (65536).
                var expected =
                    "{\"Name\":\"AuraPacketClear\",\"Data\":{\"Color\":255}}" +
                    "{\"Name\":\"AuraPacketClearGroup\",\"Data\":{\"Group\":2}}" +
                    "{\"Name\":\"AuraPacketEffect\",\"Data\":{\"Group\":1,\"Effect\":{\"Name\":\"AuraEffectStatic\",\"Data\":{\"Time\":5.0,\"Color\":255,\"Keys\":[17,30]}}}}" +
                    "{\"Name\":\"AuraPacketEffect\",\"Data\":{\"Group\":2,\"Effect\":{\"Name\":\"AuraEffectFlash\",\"Data\":{\"Period\":0.5,\"Repeat\":3,\"Color\":32768,\"Keys\":[17,30]}}}}" +
                    "{\"Name\":\"AuraPacketEffect\",\"Data\":{\"Group\":3,\"Effect\":{\"Name\":\"AuraEffectFadeOut\",\"Data\":{\"Time\":1.25,\"Color\":65536,\"Keys\":[17,30]}}}}";
                var buffer = new byte[Encoding.UTF8.GetByteCount(expected)];
                // Receive may return fewer bytes than asked, so the loop reads until the whole
                // expected length has arrived.
                for (var read = 0; read < buffer.Length; )
                {
                    read += socket.Receive(buffer, read, buffer.Length - read, SocketFlags.None);
                }
                Assert.Equal(expected, Encoding.UTF8.GetString(buffer));
                Service.Quit();
            }
        }

        [Fact]
        public void QuitClosesTheConnection()
        {
            using (var socket = Connect())
            {
                Service.Quit();
                // Receive returns 0 only after the peer has closed its side; an open idle socket
                // would instead hit the timeout.
                Assert.Equal(0, socket.Receive(new byte[1]));
            }
        }
    }
}
