using System;

namespace Brivodex.VersionIndependent.Client.API
{
    /// <summary>
    /// Describes how to instantiate client connections.
    /// </summary>
    interface IClientFactory
    {
        /// <summary>
        /// Instantiates a new Server Locator client at the desired endpoint.
        /// </summary>
        /// <param name="host">Host Server</param>
        /// <param name="port">Port Number</param>
        IServerLocator CreateNewServerLocatorClient(String host, Int32 port);
    }
}
