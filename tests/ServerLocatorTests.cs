using Brivodex.VersionIndependent.Client.API;
using Brivodex.VersionIndependent.Client.Factories;
using System;
using System.Diagnostics;
using System.ServiceModel;
using Xunit;

public class ServerLocatorTests : IDisposable
{
    Process locator = Process.Start(new ProcessStartInfo("dotnet", "ServerLocator.dll 8733 9000 1.0=9001 2.1.3=9002") { RedirectStandardOutput = true });
    IServerLocator client = new ClientFactory().CreateNewServerLocatorClient("localhost", 8733);

    public ServerLocatorTests()
    {
        //Waits until the stand-in listens
        locator.StandardOutput.ReadLine();
    }

    public void Dispose()
    {
        // Waiting for exit frees port 8733 before the next test's process binds it.
        locator.Kill();
        locator.WaitForExit();
    }

    [Fact]
    public void ServerPortIsThatOfTheInstalledVersion()
    {
        Assert.Equal(9002, client.GetServerPortNumber("2.1.3"));
        Assert.Null(client.GetServerPortNumber("7.0"));
    }

    [Fact]
    public void LibraryPort()
    {
        Assert.Equal(9000, client.GetLibraryServerPortNumber());
    }

    [Fact]
    public void InstalledVersions()
    {
        Assert.Equal(new[] { new Version(1, 0), new Version(2, 1, 3) }, client.GetInstalledServersVersion());
    }

    [Fact]
    public void NothingListeningThrows()
    {
        // Port 8734 has no listener, so the call fails at the transport level.
        Assert.ThrowsAny<CommunicationException>(() => new ClientFactory().CreateNewServerLocatorClient("localhost", 8734).GetLibraryServerPortNumber());
    }
}
