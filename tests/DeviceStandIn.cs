using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

/// <summary>
/// Starts the ARS-900 device stand-in (stubs/ars900device/ars900device.py) for one test and stops
/// it on Dispose. Each instance listens on a loopback address of its own (TCP on TcpPort, FTP on
/// 21), so parallel runs don't collide, and serves a fresh folder Root seeded with 3 persons,
/// groups 1-2, one-touch 1 and mail 1. Point the code at it with Address, e.g.
/// LocalData._stInitSelect.IpAdr = dev.Address; LocalData._stInitSelect.TcpPort = DeviceStandIn.TcpPort.
/// </summary>
public sealed class DeviceStandIn : IDisposable
{
    /// <summary>TCP port (the default of t_Setting Network.TcpPort)</summary>
    public const int TcpPort = 55100;

    /// <summary>Loopback address the stand-in listens on</summary>
    public string Address { get; }

    /// <summary>The device's folder, served over FTP</summary>
    public string Root { get; }

    private readonly Process Proc;

    private DeviceStandIn(string address, string root, Process proc)
    {
        Address = address;
        Root = root;
        Proc = proc;
    }

    /// <summary>
    /// Starts the stand-in; callSeconds is how long each of its telephone calls lasts.
    /// </summary>
    public static DeviceStandIn Start(double callSeconds = 0.2)
    {
        string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "stubs", "ars900device", "ars900device.py"));
        string error = string.Empty;
        for (int host = 2; host < 255; host++) {
            string address = $"127.0.0.{host}";
            if (!IsFree(address, TcpPort) || !IsFree(address, 21)) {
                continue;
            }
            string root = Path.Combine(Path.GetTempPath(), $"ars900device-{address}-{Guid.NewGuid():N}");
            var proc = Process.Start(new ProcessStartInfo("python3",
                $"\"{script}\" --address {address} --tcp-port {TcpPort} --root \"{root}\" --call-seconds {callSeconds.ToString(System.Globalization.CultureInfo.InvariantCulture)}") {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            var ready = Task.Run(() => proc.StandardOutput.ReadLine());
            if (ready.Wait(20000) && ready.Result == "ready") {
                return new DeviceStandIn(address, root, proc);
            }
            // Another run took the address in between: try the next one.
            try {
                proc.Kill();
            } catch (InvalidOperationException) {
            }
            proc.WaitForExit();
            error = proc.StandardError.ReadToEnd();
        }
        throw new InvalidOperationException("device stand-in did not start: " + error);
    }

    private static bool IsFree(string address, int port)
    {
        try {
            var listener = new TcpListener(IPAddress.Parse(address), port);
            listener.Start();
            listener.Stop();
            return true;
        } catch (SocketException) {
            return false;
        }
    }

    public void Dispose()
    {
        try {
            Proc.Kill();
        } catch (InvalidOperationException) {
        }
        Proc.WaitForExit();
        if (Directory.Exists(Root)) {
            Directory.Delete(Root, true);
        }
    }
}
