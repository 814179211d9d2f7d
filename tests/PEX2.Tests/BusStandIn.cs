using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PEX2.Classes;

namespace PEX2.Tests
{
    /// <summary>
    /// Test fixture: starts the PEX bus stand-in (stubs/PexBusStub, built with the tests) with three units and
    /// points Settings at it; Dispose stops it and restores the settings.
    /// <code>
    /// [Collection(BusStandIn.Collection)]    // bus tests share the Settings singleton: keep them in this collection
    /// using (var bus = new BusStandIn())          // TCP: Settings.protocol PexOverIP, pexIpAddress 127.0.0.1, pexIpPort bus.Port
    /// {
    ///     var protocol = new ProtocolPexOverIP(statusBar);   // takes 127.0.0.1 and bus.Port from Settings
    ///     protocol.connectPort(); protocol.readAllUnits();   // connectedUnits: Per610Id, Ped202Id, Pef150Id
    /// }
    /// new BusStandIn(true)   // serial: also socat links the pty bus.PtyPath to the port; Settings.protocol PEX and
    ///                        // comPortPortName = PtyPath, parityCheck false (needs LD_PRELOAD of stubs/ptyioctl, set by tests/run.sh)
    /// </code>
    /// Units: PER610 12345 (fw 2.0 in N1IA, 6 relays at addresses 1..6, 5 s), PED202 23456 (fw 2.0, addresses 5 and 6,
    /// max 99), PEF150 34567 (fw 1.09). Settings.comPortReadTimeout is 2000 ms, pexBusLoadingStyle Both.
    /// </summary>
    public sealed class BusStandIn : IDisposable
    {
        /// <summary>
        /// Every test that builds a BusStandIn must use this collection, because the constructor
        /// and Dispose rewrite the shared Settings.
        /// </summary>
        public const string Collection = "PEX bus stand-in";
        public const string Per610Id = "12345", Ped202Id = "23456", Pef150Id = "34567";

        /// <summary>The .zar lines the stand-in starts with, in this order</summary>
        public static readonly string[] Records =
        {
            Per610Id + "PER610@123" + string.Concat(Enumerable.Range(1, 6).Select(i => i.ToString("D2") + "2005000" + ("Relay " + i).PadRight(22))),
            Ped202Id + "PED202@100" + string.Concat(Enumerable.Range(5, 2).Select(i => i.ToString("D2") + "300509900503" + ("Dimmer " + i).PadRight(22))),
            Pef150Id + "PEF1509000" + "00" + string.Concat(Enumerable.Range(1, 2).Select(i => i.ToString("D2") + "300509900503" + ("Dali " + i).PadRight(22)))
                + string.Concat(Enumerable.Range(3, 13).Select(i => i.ToString("D2") + "000000000000" + ("Group " + i).PadRight(22)))
        };

        public readonly int Port;
        /// <summary>The pseudo-terminal linked to the stand-in (serial only, else null)</summary>
        public readonly string PtyPath;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pexbus-" + Guid.NewGuid().ToString("N"));
        private readonly Process stub, socat;
        private readonly Settings saved = new Settings();

        public BusStandIn(bool serial = false)
        {
            Directory.CreateDirectory(dir);
            string zar = Path.Combine(dir, "units.zar");
            File.WriteAllLines(zar, Records);
            // Port 0 lets the OS choose a free port; the probe is stopped so that the stub can
            // bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            stub = start("mono", "\"" + Path.Combine(repoRoot(), "stubs", "PexBusStub", "bin", "Debug", "net48", "PexBusStub.exe") + "\" \"" + zar + "\" " + Port);
            // The stub prints one line once it listens, so this read waits for it; null means it
            // exited first.
            if (stub.StandardOutput.ReadLine() == null) throw new InvalidOperationException("PexBusStub did not start");
            if (serial)
            {
                PtyPath = Path.Combine(dir, "pexbus");
                socat = start("socat", "pty,link=" + PtyPath + ",raw,echo=0 tcp:127.0.0.1:" + Port);
                // Waits at most 100 × 50 ms = 5 s for socat to create the link, and goes on even
                // if the link never appears.
                for (int i = 0; i < 100 && !File.Exists(PtyPath); i++) Thread.Sleep(50);
            }
            Settings s = Settings.GetSettings();
            // Only the seven fields in copy() are saved and restored, so any further Settings
            // field set here must be added there too.
            copy(s, saved);
            s.protocol = serial ? protocolType.PEX : protocolType.PexOverIP;
            s.pexIpAddress = "127.0.0.1";
            s.pexIpPort = Port;
            // In TCP mode PtyPath is null and the old port name stays.
            s.comPortPortName = PtyPath ?? s.comPortPortName;
            if (serial) s.parityCheck = false; // a pty keeps no parity: Mono's SerialPort fails to reopen it with parity on
            s.comPortReadTimeout = 2000;
            s.pexBusLoadingStyle = PexBusLoadingStyle.Both;
        }

        public void Dispose()
        {
            // Settings go back before the processes are stopped.
            copy(saved, Settings.GetSettings());
            foreach (Process p in new[] { socat, stub })
            {
                if (p == null) continue;
                if (!p.HasExited) p.Kill();
                // Each process has exited before its directory is deleted.
                p.WaitForExit();
                p.Dispose();
            }
            Directory.Delete(dir, true);
        }

        private static void copy(Settings from, Settings to)
        {
            to.protocol = from.protocol;
            to.pexIpAddress = from.pexIpAddress;
            to.pexIpPort = from.pexIpPort;
            to.comPortPortName = from.comPortPortName;
            to.parityCheck = from.parityCheck;
            to.comPortReadTimeout = from.comPortReadTimeout;
            to.pexBusLoadingStyle = from.pexBusLoadingStyle;
        }

        private static Process start(string file, string arguments)
        {
            return Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
        }

        private static string repoRoot()
        {
            // If no ancestor has a stubs folder, the walk reaches the root, where GetDirectoryName
            // gives null and Path.Combine throws.
            string d = Path.GetDirectoryName(new Uri(typeof(BusStandIn).Assembly.CodeBase).LocalPath);
            while (!Directory.Exists(Path.Combine(d, "stubs"))) d = Path.GetDirectoryName(d);
            return d;
        }
    }
}
