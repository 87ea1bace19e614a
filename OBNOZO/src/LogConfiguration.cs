/// <summary>
/// Adjusts log4net at run time. One method points every file appender on the root logger at a given
/// path. The other sets the level of every existing logger from a verbosity value.
/// </summary>
internal static class LogConfiguration
{
	internal static void RedirectLogFile(string logFile)
	{
		// A null or empty path leaves logging untouched.
		if (!string.IsNullOrEmpty(logFile))
		{
			log4net.Repository.Hierarchy.Hierarchy hierarchy = log4net.LogManager.GetRepository() as log4net.Repository.Hierarchy.Hierarchy;
			if (hierarchy != null)
			{
				foreach (log4net.Appender.IAppender appender in hierarchy.Root.Appenders)
				{
					if (appender is log4net.Appender.FileAppender)
					{
						// An existing file is deleted, or emptied if deletion fails, so the run
						// starts a fresh log. A failure of both is ignored.
						if (System.IO.File.Exists(logFile))
						{
							try
							{
								System.IO.File.Delete(logFile);
							}
							catch
							{
								try
								{
									System.IO.File.WriteAllText(logFile, string.Empty);
								}
								catch
								{
								}
							}
						}
						((log4net.Appender.FileAppender)appender).File = logFile;
						((log4net.Appender.FileAppender)appender).ActivateOptions();
					}
				}
			}
		}
	}
	internal static void ApplyVerbosity(OBNOZO.Engine.VerbosityLevel verbosity)
	{
		foreach (log4net.ILog logger in log4net.LogManager.GetCurrentLoggers())
		{
			switch (verbosity)
			{
			case OBNOZO.Engine.VerbosityLevel.detailed:
				((log4net.Repository.Hierarchy.Logger)logger.Logger).Level = log4net.Core.Level.Debug;
				continue;
			case OBNOZO.Engine.VerbosityLevel.normal:
				((log4net.Repository.Hierarchy.Logger)logger.Logger).Level = log4net.Core.Level.Info;
				continue;
			case OBNOZO.Engine.VerbosityLevel.minimal:
				((log4net.Repository.Hierarchy.Logger)logger.Logger).Level = log4net.Core.Level.Warn;
				continue;
			// quiet breaks out to the Fatal assignment below the switch, while unknown values
			// leave the logger's level unchanged.
			case OBNOZO.Engine.VerbosityLevel.quiet:
				break;
			default:
				continue;
			}
			((log4net.Repository.Hierarchy.Logger)logger.Logger).Level = log4net.Core.Level.Fatal;
		}
	}
}
