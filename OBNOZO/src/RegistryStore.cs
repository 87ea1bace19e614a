/*
 * Reads, writes and deletes named values under one fixed subkey of HKEY_LOCAL_MACHINE,
 * upper-casing every value name before use.
 */
using Microsoft.Win32;

internal sealed class RegistryStore
{
    private readonly RegistryKey BaseRegistryKey = Microsoft.Win32.Registry.LocalMachine;
    private string SubKey = EncodedStringLoader.DecryptString(2070517093);
    
    public RegistryStore()
    {             
    }

    /// <summary>
    /// Returns null when the subkey or the value is missing, or when the stored value is not a
    /// string, because the failed cast is caught.
    /// </summary>
    internal string GetValue(string keyName)
    {
        RegistryKey rk = BaseRegistryKey.OpenSubKey(SubKey);

        if (rk == null) return null;
        
        try
        {
            return (string) rk.GetValue(keyName.ToUpper());
        }
        catch (System.Exception)
        {
            return null;
        }
        finally
        {
            rk.Close();
        }
    }
    
    /// <summary>
    /// Any exception, including one for a missing value, is reported as false.
    /// </summary>
    internal bool DeleteValue(string keyName)
    {
        RegistryKey rk = BaseRegistryKey.OpenSubKey(SubKey, true);

        if (rk == null) return false;
        
        try
        {
            rk.DeleteValue(keyName.ToUpper());
            return true;
        }
        catch (System.Exception)
        {
            return false;
        }
        finally
        {
            rk.Close();
        }
    }
    
    /// <summary>
    /// CreateSubKey opens the subkey for writing and creates it when absent. Writing under
    /// HKEY_LOCAL_MACHINE normally needs administrative rights, and any failure is reported as
    /// false.
    /// </summary>
    internal bool SetValue2(string keyName, object value)
    {
        try {
            using (RegistryKey created = BaseRegistryKey.CreateSubKey(SubKey))
                created.SetValue(keyName.ToUpper(), value);
            return true;
        } catch(System.Exception) {
            return false;
        }
    }
}
