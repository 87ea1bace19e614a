/*
 * Builds each control flow graph in turn by calling BeginInit on a new thread and waiting up to
 * 120000 ms for it. A timeout or a thrown exception becomes a ModelLoaderException whose message
 * uses the graph's ToString text. All such failures are collected and returned as a list, so an
 * empty list means every graph finished in time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Engine;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
	internal class SDKException : Exception
	{
		internal SDKException(string message) : base(message)
		{
		}
	}
	public static class ParallelControlFlowGraphInitializer
	{
		public static List<Exception> CreateControlFlowGraphList<T>(List<ControlFlowGraph<T>> cfgCollection)
		{
			var exceptions = new ConcurrentBag<Exception>();
			foreach (var cfg in cfgCollection)
			{
                TryCreateAndAddFlowGraph(cfg, exceptions);
			}
			return exceptions.ToList();
		}

		private static ConcurrentBag<Exception> TryCreateAndAddFlowGraph(ISupportInitialize cfg,
			ConcurrentBag<Exception> exceptions)
		{
			Exception exception = null;
			var t = new Thread(() =>
			{
				try
				{
					cfg.BeginInit();
				}
				catch (Exception ex)
				{
					exception = ex;
				}
			});
			t.IsBackground = true;
			t.Start();
			// A timeout is reported even if the thread fails later, because exception is still
			// null at the moment Join gives up.
			if (!t.Join(Constants.TIMEOUTFORCFGCREATIONMS) || exception != null)
			{
				if (exception == null)
				{
                    exceptions.Add(new ModelLoaderException(string.Format("Could not create ControlFlowGraph for namespace '{0}': timeout after {1} ms", cfg,
                        Constants.TIMEOUTFORCFGCREATIONMS)));
				}
				else
				{
                    exceptions.Add(new ModelLoaderException(string.Format("Could not create ControlFlowGraph for namespace '{0}': {1}", cfg,
                        exception.Message), exception));
				}
			}

			return exceptions;
		}
	}
}
