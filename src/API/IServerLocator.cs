using System;
using System.ServiceModel;

namespace Brivodex.VersionIndependent.Client.API
{
    /// <summary>
    /// Describes how to communicate with the Brivodex Server Locator
    /// </summary>
    [ServiceContract]
    public interface IServerLocator
    {
        /// <summary>
        /// Returns the port number that the Brivodex Server for the given product version is bound to.
        /// </summary>
        /// <param name="productVersion">Product Version of BRIVODEX</param>
        /// <returns>Port Number for Brivodex Server</returns>
        [OperationContract(Name = "GetServerPortNumber(System.String)")]
        Nullable<Int32> GetServerPortNumber(String productVersion);

        /// <summary>
        /// Returns the port number that the Brivodex Library is bound to.
        /// </summary>
        /// <returns>Port Number for Brivodex Library</returns>
        [OperationContract(Name = "GetLibraryServerPortNumber()")]
        Nullable<Int32> GetLibraryServerPortNumber();

        /// <summary>
        /// Returns the array of installed Brivodex versions.
        /// </summary>
        /// <returns>Array of <see cref="System.Version"/></returns>
        [OperationContract(Name = "GetInstalledServersVersion()")]
        Version[] GetInstalledServersVersion();
    }
}
