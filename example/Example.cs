#:project ../src
#:property PublishAot=false
using Brivodex.VersionIndependent.Client.Factories;

//Asks the Server Locator at HOST PORT for the server of VERSION, the library and the installed versions
var locator = new ClientFactory().CreateNewServerLocatorClient(args[0], Int32.Parse(args[1]));
Console.WriteLine($"Server {args[2]}: {locator.GetServerPortNumber(args[2])}");
Console.WriteLine($"Library: {locator.GetLibraryServerPortNumber()}");
Console.WriteLine($"Installed: {String.Join(", ", locator.GetInstalledServersVersion())}");
