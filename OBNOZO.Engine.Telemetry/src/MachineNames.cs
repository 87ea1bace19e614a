/*
 * Machine names that AzureTelemetry puts into the device model: the domain or workgroup the user
 * is logged on to, and the machine's own name.
 */
using System;

internal static class MachineNames
{
    internal static string GetUserDomainName()
    {
        return Environment.UserDomainName;
    }

    internal static string GetMachineName()
    {
        return Environment.MachineName;
    }
}
