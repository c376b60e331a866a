// Stand-in for the SharePoint client object model types that Project Server's client uses (Microsoft.SharePoint.Client).
using System;

namespace Microsoft.SharePoint.Client
{
    public class ServerException : Exception
    {
        public ServerException(string message) : base(message) { }
    }

    public class Web
    {
        public User CurrentUser { get; set; } = new User();
    }

    public class User
    {
        public string LoginName { get; set; }
    }
}
