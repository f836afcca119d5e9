/*
 * Tests ProductManagerClient and the licence dialogs against a local Python licence server,
 * started once for the class through IClassFixture. The fixture finds a free port, starts the
 * script, waits for its first output line, and exposes the URL of its Links.xml. Each test makes a
 * new client aimed at that URL. The tests cover link filtering by version and licence type, update
 * checks, refused activation and download, reading and verifying licences, and the button handlers
 * of NewLicense and NagPopup. The licence path comes from the client, and the one test that writes
 * a licence file deletes it in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using BulkWatermarkTool;
using ProductManagement;
using Xunit;

/// <summary>
/// The stand-in licence server from stubs/, on a free port for the tests of one class.
/// </summary>
public class LicenceServer : IDisposable
{
    public readonly string LinksUrl;
    readonly Process _process;

    public LicenceServer()
    {
        // Binding to port 0 lets the OS pick a free port. The listener is stopped at once so the
        // script can bind that port.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        string dir = AppDomain.CurrentDomain.BaseDirectory;
        // Climbs from the test output folder until a folder containing stubs/licence_server.py is
        // found. TrimEnd('/') is needed because GetDirectoryName of a path ending in '/' returns
        // the same folder.
        while (!File.Exists(Path.Combine(dir, "stubs", "licence_server.py")))
        {
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        }
        _process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "licence_server.py") + "\" " + port)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        });
        // Waits for the script's first line of output before any test sends a request.
        _process.StandardOutput.ReadLine();
        LinksUrl = "http://127.0.0.1:" + port + "/Links.xml";
    }

    public void Dispose()
    {
        // WaitForExit after Kill makes sure the process is gone before the fixture is finished.
        _process.Kill();
        _process.WaitForExit();
    }
}

public class LicenceTests : IClassFixture<LicenceServer>
{
    const string Product = "Bulk Watermark Tool";
    readonly LicenceServer _server;

    public LicenceTests(LicenceServer server)
    {
        _server = server;
    }

    ProductManagerClient Client(string version = "1.0")
    {
        // Each call gives a fresh client aimed at the fixture's server. The version defaults to
        // "1.0".
        return new ProductManagerClient(version, Product) { LinksUrl = _server.LinksUrl };
    }

    [Fact]
    public void ServerLinksTakeOnlyTheMatchingVersionAndLicenceType()
    {
        ProductManagerClient client = Client();
        ServerLinks links = client.GetServerLinks();
        // Two global links come back. The product links are narrowed to the 5 entries for this
        // version; with no licence set, Create License points into the /Full/ pages.
        Assert.Equal(new[] { "Activation", "License" }, links.GlobalLinks.Keys);
        Assert.Equal(5, links.ProductLinks[Product].Count);
        Assert.Contains("/Full/", links.ProductLinks[Product]["Create License"]);

        client.License = new ProductLicense { LicenseType = ProductLicenseType.Pro };
        // Setting a Pro licence switches the chosen links to the /Pro/ pages.
        Assert.Contains("/Pro/", client.GetServerLinks().ProductLinks[Product]["Web Site"]);

        // Version "0.9" matches no product entry, so no product links are returned.
        Assert.Empty(Client("0.9").GetServerLinks().ProductLinks);
    }

    [Fact]
    public void CheckForUpdatesReturnsTheServersVersion()
    {
        ProductManagerClient client = Client();
        client.License = new ProductLicense { ProductName = Product };

        Assert.Equal("1.0", client.CheckForUpdates());
    }

    [Fact]
    public void ActivationIsRefusedAndLeavesNoLicenceFile()
    {
        ProductManagerClient client = Client();
        string message = "";

        // A refused key returns false with the server's text in the message, and no licence file
        // is written.
        Assert.False(client.ActivateLicense("ABCD-1234", ref message));

        Assert.Contains("ABCD-1234 is refused", message);
        Assert.False(File.Exists(client.LicenseFilePath()));
    }

    [Fact]
    public void DownloadOfAnUnknownLicenceFails()
    {
        ProductManagerClient client = Client();
        // Links are fetched before the download is tried.
        client.GetServerLinks();

        Assert.False(client.DownloadLicense("unknown"));
        Assert.False(File.Exists(client.LicenseFilePath()));
    }

    [Fact]
    public void MissingLicenceFileIsReported()
    {
        string message = "";

        // With no licence file on disk, GetLicense returns null and says so in the message.
        Assert.Null(Client().GetLicense("ABCD-1234", ref message));

        Assert.Equal("License file does not exist", message);
    }

    [Fact]
    public void LicenceArchiveOpenedWithTheWrongKeyIsInvalid()
    {
        ProductManagerClient client = Client();
        string xml = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        File.WriteAllText(xml, "<licenses><license><UserName>nobody</UserName></license></licenses>");
        // Stores a licence XML in an archive at the client's licence path under one password, then
        // reads it back with another.
        FileEncryptionUtilities.EncryptedArchive archive = new FileEncryptionUtilities.EncryptedArchive
        {
            ArchiveFile = client.LicenseFilePath(),
            Password = "right key"
        };
        archive.AddFileToArchive(xml);
        File.Delete(xml);
        string message = "";
        try
        {
            Assert.Null(client.GetLicense("wrong key", ref message));

            Assert.Equal("Invalid license file", message);
        }
        finally
        {
            // The licence file is removed even if an assert fails, so later tests still see no
            // licence.
            File.Delete(client.LicenseFilePath());
        }
    }

    static ProductLicense Valid()
    {
        return new ProductLicense
        {
            UserName = "Someone",
            UserEmail = "someone@example.com",
            ProductName = Product,
            ProductVersion = "1.0",
            ComputerName = Environment.MachineName,
            Activated = true
        };
    }

    static string Verify(ProductLicense license)
    {
        string message = "";
        // Verification needs no server, so this client has no LinksUrl. The helper returns "valid"
        // or the failure message.
        return new ProductManagerClient("1.0", Product).VerifyLicense(license, ref message) ? "valid" : message;
    }

    [Fact]
    public void VerifyLicenseTakesOnlyAValidLicence()
    {
        Assert.Equal("valid", Verify(Valid()));

        ProductLicense license = Valid();
        license.UserEmail = "";
        Assert.Equal("License is invalid", Verify(license));

        license = Valid();
        license.Activated = false;
        Assert.Equal("License is not activated", Verify(license));

        license = Valid();
        license.ComputerName = "another-computer";
        Assert.Equal("License is not activated for this computer", Verify(license));
        // The "BULK" flag makes a licence activated for another computer pass.
        license.Flags = new System.Collections.Generic.List<string> { "BULK" };
        Assert.Equal("valid", Verify(license));

        license = Valid();
        license.Trial = true;
        // The expiry date is yesterday. A trial gives the trial message; a non-trial licence gives
        // "License is expired".
        license.ExpirationDate = DateTime.Now.AddDays(-1);
        Assert.Equal("The free trial period has expired", Verify(license));

        license.Trial = false;
        Assert.Equal("License is expired", Verify(license));
    }

    static NewLicense Dialog(ProductManagerClient manager, string key)
    {
        // as Program.Main starts the program
        WindowsFormsSynchronizationContext.AutoInstall = false;
        // AutoInstall = false only stops new contexts from being installed. Clearing the current
        // one also removes any context an earlier form left on this thread.
        System.Threading.SynchronizationContext.SetSynchronizationContext(null);
        NewLicense dialog = new NewLicense
        {
            Profiles = new WatermarkProfiles(),
            Manager = manager,
            Message = "License file does not exist",
            LicenseKey = key
        };
        // Show returns at once, unlike ShowDialog, so the test can click buttons while the form is
        // open.
        dialog.Show();
        return dialog;
    }

    static void Click(Form form, string button)
    {
        ((Button)form.Controls.Find(button, true)[0]).PerformClick();
    }

    static string Shown(Form form)
    {
        return form.Controls.Find("messageLabel", true)[0].Text;
    }

    [Fact]
    public void ActivateWithAnEmptyKeyCallsNothing()
    {
        // With a null manager, an empty key must be rejected before the manager is ever used.
        NewLicense dialog = Dialog(null, "");

        Click(dialog, "activateButton");

        Assert.Equal("Please enter a license key", Shown(dialog));
        Assert.False(dialog.ReturnStatus);
        dialog.Dispose();
    }

    [Fact]
    public void ActivateShowsTheServersRefusalAndStaysOpen()
    {
        NewLicense dialog = Dialog(Client(), "ABCD-1234");

        Click(dialog, "activateButton");

        Assert.Contains("ABCD-1234 is refused", Shown(dialog));
        Assert.False(dialog.ReturnStatus);
        Assert.True(dialog.Visible);
        // A refused activation stores no licence key in the settings.
        Assert.Equal("", dialog.Profiles.Settings.LicenseKey);
        dialog.Dispose();
    }

    [Fact]
    public void GetProVersionOpensTheServersCreateLicenseLinkWithXdgOpen()
    {
        string dir = Path.Combine(Path.GetTempPath(), "browser" + Guid.NewGuid().ToString("N"));
        string opened = Path.Combine(dir, "opened.txt");
        Directory.CreateDirectory(dir);
        // Puts a script named xdg-open first on PATH; it records the URL it is given. It writes to
        // a .part file and then renames it, so the polling loop never reads a half-written file.
        File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + opened + ".part\"; mv \"" + opened + ".part\" \"" + opened + "\"\n");
        Process.Start("chmod", "+x \"" + Path.Combine(dir, "xdg-open") + "\"").WaitForExit();
        string path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
        ProductManagerClient client = Client();
        client.License = new ProductLicense { ProductName = Product, LicenseType = ProductLicenseType.Free };
        NagPopup popup = new NagPopup { Manager = client };
        try
        {
            popup.Show();
            Click(popup, "getProButton");
            // Polls every 100 ms, up to 100 times, for at most about 10 seconds.
            for (int i = 0; i < 100 && !File.Exists(opened); i++)
            {
                System.Threading.Thread.Sleep(100);
            }

            Assert.Empty(client.Errors);
            // No client errors, and the URL opened is the server's Free "Create License" page,
            // with the space encoded as %20.
            Assert.Equal(_server.LinksUrl.Replace("Links.xml", "pages/Free/Create%20License"), File.ReadAllText(opened).Trim());
        }
        finally
        {
            // PATH is restored even on failure, so later tests do not find this script.
            Environment.SetEnvironmentVariable("PATH", path);
            popup.Dispose();
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void CancelReturnsFalse()
    {
        NewLicense dialog = Dialog(Client(), "ABCD-1234");

        Click(dialog, "cancelButton");

        Assert.False(dialog.ReturnStatus);
        // Cancel leaves a message containing "cancelled", returns false and hides the dialog.
        Assert.Contains("cancelled", dialog.Message);
        Assert.False(dialog.Visible);
    }
}
