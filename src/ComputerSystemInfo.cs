/*
 * Queries WMI's Win32_ComputerSystem instances for UserName and returns that name without its
 * domain prefix, or an empty string when no user is reported or the query fails.
 */
using System;
using System.Management;
using System.Security.Principal;

namespace BravaRex.Common
{
    public class ComputerSystemInfo
    {
        public string GetLoggedOnUserName()
        {
            string loggedOnUserName = string.Empty;
            try
            {
                using (ManagementObjectSearcher searcherObject = new ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_ComputerSystem"))
                using (ManagementObjectCollection systemInformations = searcherObject.Get())
                {
                    // Each non-null name overwrites the previous one, so with several instances
                    // the last one wins.
                    foreach (ManagementObject systemInformation in systemInformations)
                    {
                        object userName = systemInformation["UserName"];
                        // The value has already been read, so disposing the instance here does not
                        // affect it.
                        systemInformation.Dispose();
                        if (userName == null)
                        {
                            continue;
                        }

                        loggedOnUserName = userName.ToString();
                        string[] parts = loggedOnUserName.Split('\\');
                        loggedOnUserName = parts.Length > 1 ? parts[1] : parts[0];
                    }
                }
            }
            catch (ManagementException ex)
            {
                // Only ManagementException is caught; any other exception reaches the caller.
                Log.LogError(ex + "An error occurred while querying for WMI data.");
            }
            return loggedOnUserName;
        }
    }
}
