/*
 * Wraps the helper's system-assembly check on a name string so that any exception it throws
 * becomes false.
 */
using System;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Sdk.Assembly
{
    class IsMicrosoftAssemblyClass
    {
        private bool IsMicrosoftAssembly(string ass)
        {
            try
            {
                return (AssemblyHelper.IsMicrosoftAssembly(ass));
            }
            catch (Exception)
            {

            }
            return false;
        }
    }
}
