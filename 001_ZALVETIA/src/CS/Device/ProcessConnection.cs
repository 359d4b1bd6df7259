/*
 * Builds WMI connection options and opens a management scope with them; options from
 * ProcessConnectionOptions are meant to be passed to ConnectionScope.
 */
using System.Windows.Forms;
using System.Management;
namespace CS.Device
{
    class ProcessConnection
    {
        public static ConnectionOptions ProcessConnectionOptions()
        {
            ConnectionOptions options = new ConnectionOptions();

            options.Impersonation = ImpersonationLevel.Impersonate;
            options.Authentication = AuthenticationLevel.Default;
            options.EnablePrivileges = true;
            return options;
		}

        public static ManagementScope ConnectionScope(string machineName, ConnectionOptions options, string path)
        {
            ManagementScope connectScope = new ManagementScope();
            // The machine "." and the path "\root\cimv2" give "\\.\root\cimv2", so the path needs
            // a leading backslash.
            connectScope.Path = new ManagementPath("\\\\" + machineName + path);
            connectScope.Options = options;
            connectScope.Connect();
            return connectScope;
        }
    }
}
