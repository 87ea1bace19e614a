/*
 * Turns a ClientInformation record into the bytes of its fixed marshalled layout (see
 * ClientInformation), as the activation request and the exported machine licence carry it.
 */
using System;
using System.Runtime.InteropServices;
using OBNOZO.Engine.Tillstand;

internal static class ClientInformationMarshaller
{
    internal static byte[] ToBytes(ClientInformation info)
    {
        int size = Marshal.SizeOf(typeof(ClientInformation));
        byte[] bytes = new byte[size];
        IntPtr buffer = Marshal.AllocHGlobal(size);
        try
        {
            Marshal.StructureToPtr(info, buffer, false);
            Marshal.Copy(buffer, bytes, 0, size);
        }
        finally
        {
            Marshal.FreeHGlobal(buffer);
        }
        return bytes;
    }
}
