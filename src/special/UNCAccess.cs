using System.ComponentModel;
using System.Runtime.InteropServices;

namespace elneRa.special
{
    /// <summary>
    /// Connects to a network share with the given credentials; throws when the connection fails.
    /// </summary>
    internal class UNCAccess
    {
        const int ResourceTypeDisk = 1;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct NetResource
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        static extern int WNetAddConnection2(ref NetResource netResource, string password, string userName, int flags);

        /// <param name="uncPath">The share, like \\server\share\folder</param>
        /// <param name="user">User name</param>
        /// <param name="domain">Domain of the user</param>
        /// <param name="password">The password as stored, Base64-encoded</param>
        public UNCAccess(string uncPath, string user, string domain, string password) {
            var resource = new NetResource { dwType = ResourceTypeDisk, lpRemoteName = uncPath };
            var userName = string.IsNullOrEmpty(domain) ? user : domain + "\\" + user;
            int result = WNetAddConnection2(ref resource, Encoding.DecodeFrom64(password), userName, 0);
            if (result != 0) {
                throw new Win32Exception(result);
            }
        }
    }
}
