namespace OBNOZO.Engine
{
	using System;
	using System.Reflection;

	public static class OBNOZOInfoProvider
    {
        private static AssemblyName assemblyName = typeof(RulesAnalyzer).Assembly.GetName();

        /// <summary>
        /// Starts as a loaded string, and the getter returns that same loaded string whenever the
        /// field is null or empty, so clearing the name restores the default.
        /// </summary>
        private static string toolname = EncodedStringLoader.DecryptString(2070531122);

        public static string Toolname
        {
            get
            {
                if (string.IsNullOrEmpty(toolname))
                {
                    return EncodedStringLoader.DecryptString(2070531122);
                }
                return toolname;
            }
            set
            {
                toolname = value;
            }
        }

		/// <summary>
		/// Gets the version of the engine assembly.
		/// </summary>
		public static string Version
		{
			get
			{
				return OBNOZOInfoProvider.assemblyName.Version.ToString();
			}
		}
		/// <summary>
		/// Gets the copyright year.
		/// </summary>
		public static string CopyrightYears
		{
			get
			{
				// Appends the year current at the time of the call to a fixed prefix.
				return EncodedStringLoader.DecryptString(2070522898) + DateTime.Now.Year;
			}
		}

        /// <summary>
        /// Gets the assembly info.
        /// </summary>
        public static string AssemblyString
        {
            get
            {
                // Reads Toolname, so an overridden name shows up here as well.
                return string.Format(EncodedStringLoader.DecryptString(2070523130), Toolname, assemblyName.Version);
            }
        }

		/// <summary>
		/// Gets the license info.
		/// </summary>
		public static string License
		{
			get
			{
				return string.Format(EncodedStringLoader.DecryptString(2070523074), OBNOZOInfoProvider.Webpage);
			}
		}

        /// <summary>
        /// Gets authors.
        /// </summary>
        public static string Authors
        {
            get
            {
                return EncodedStringLoader.DecryptString(2070523230);
            }
        }

        /// <summary>
        /// Gets webpage url.
        /// </summary>
        public static string Webpage
        {
            get
            {
                return EncodedStringLoader.DecryptString(2070529547);
            }
        }
	}
}
