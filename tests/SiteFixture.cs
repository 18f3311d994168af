/*
 * Runs deploy/start.sh from the solution root once for all tests in the Site collection. It waits
 * until ports 14330 and 2525 accept connections and Default.aspx answers with success. It kills
 * the script's whole process tree when xUnit disposes the fixture. Root is found by walking up
 * from the test binaries to the folder holding StudentHostel.slnx, and MailDirectory lies below
 * it.
 */
using System.Diagnostics;
using System.Net.Sockets;
using Xunit;

namespace StudentHostel.Tests;

/// <summary>
/// Starts the site as the README's start command does (deploy/start.sh, on a fresh database) once
/// for all tests, waits until it answers, and stops it after. It builds nothing itself.
/// </summary>
public sealed class SiteFixture : IDisposable
{
    public static readonly string Root = FindRoot();
    readonly Process process;

    public SiteFixture()
    {
        // Checked before starting, so a site already listening is not taken for the one this
        // fixture starts.
        if (PortOpen(8080)) throw new InvalidOperationException("Something already listens on 127.0.0.1:8080; stop the running site first.");
        process = Process.Start(new ProcessStartInfo("bash", "deploy/start.sh") { WorkingDirectory = Root, UseShellExecute = false });
        // Polls every half second for up to three minutes and gives up at once if the script
        // exits.
        var deadline = DateTime.Now.AddMinutes(3);
        while (!(PortOpen(14330) && PortOpen(2525) && SiteAnswers()))
        {
            if (process.HasExited || DateTime.Now > deadline) throw new InvalidOperationException("The site did not start.");
            Thread.Sleep(500);
        }
    }

    public static string MailDirectory => Path.Combine(Root, ".run", "mail", "new");

    static bool SiteAnswers()
    {
        try
        {
            // The long timeout lets a slow first page load finish; any failure only means "not
            // yet" to the loop.
            using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(120) };
            return client.GetAsync("http://127.0.0.1:8080/Default.aspx").Result.IsSuccessStatusCode;
        }
        catch (Exception)
        {
            return false;
        }
    }

    static bool PortOpen(int port)
    {
        try
        {
            using var client = new TcpClient();
            // Connect throws SocketException when nothing listens on the port, which is read as
            // closed.
            client.Connect("127.0.0.1", port);
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }

    static string FindRoot()
    {
        var directory = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(directory.FullName, "StudentHostel.slnx"))) directory = directory.Parent;
        return directory.FullName;
    }

    public void Dispose()
    {
        // The whole tree is killed so processes the script started stop as well.
        process.Kill(entireProcessTree: true);
        process.WaitForExit();
    }
}

/// <summary>
/// Classes marked [Collection("Site")] share the single SiteFixture this definition attaches.
/// </summary>
[CollectionDefinition("Site")]
public class SiteCollection : ICollectionFixture<SiteFixture>
{
}
