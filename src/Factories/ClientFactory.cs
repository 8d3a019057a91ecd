using Brivodex.VersionIndependent.Client.API;
using System;
using System.ServiceModel;

namespace Brivodex.VersionIndependent.Client.Factories
{
    /// <summary>
    /// Instantiates client connections.
    /// </summary>
    public class ClientFactory : IClientFactory
    {
        /// <summary>
        /// Instantiates a new Server Locator client at the desired endpoint.
        /// </summary>
        /// <param name="host">Host Server</param>
        /// <param name="port">Port Number</param>
        public IServerLocator CreateNewServerLocatorClient(String host, Int32 port)
        {
            //Creates Binding
            var binding = new BasicHttpBinding();

            //Creates Endpoint
            UriBuilder ub = new UriBuilder("http", host, port);
            // The path must match the address the locator service exposes; the scheme is fixed to
            // plain http to fit BasicHttpBinding, so an https host would need a different binding
            // security mode.
            ub.Path = "/ServerLocator/IServerLocator";

            //Returns Channel
            return new ChannelFactory<IServerLocator>(binding, new EndpointAddress(ub.Uri)).CreateChannel();
        }
    }
}
