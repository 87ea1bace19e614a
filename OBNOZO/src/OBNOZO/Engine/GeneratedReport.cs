/*
 * Holds the facts about one produced report: analysis type, output format, file name, type and
 * short names, order and duration. Every value except the duration is fixed by the constructor
 * through private setters.
 */
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Engine
{
	public class GeneratedReport
	{
		private OBNOZO.Sdk.Reports.AnalysisType runtype;

		private OBNOZO.Sdk.Reports.ReportOutputFormat generatorType;

		private string outputFilename;

		private string reportTypeName;

		private string reportShortName;

		private int reportOrder;

		private double durationInSeconds;

		public OBNOZO.Sdk.Reports.AnalysisType Runtype
		{
			get
			{
				return this.runtype;
			}
			private set
			{
				this.runtype = value;
			}
		}

		public OBNOZO.Sdk.Reports.ReportOutputFormat GeneratorType
		{
			get
			{
				return this.generatorType;
			}
			private set
			{
				this.generatorType = value;
			}
		}

		public string OutputFilename
		{
			get
			{
				return this.outputFilename;
			}
			private set
			{
				this.outputFilename = value;
			}
		}

		public string ReportTypeName
		{
			get
			{
				return this.reportTypeName;
			}
			private set
			{
				this.reportTypeName = value;
			}
		}

		public string ReportShortName
		{
			get
			{
				return this.reportShortName;
			}
			private set
			{
				this.reportShortName = value;
			}
		}

		public int ReportOrder
		{
			get
			{
				return this.reportOrder;
			}
			private set
			{
				this.reportOrder = value;
			}
		}

		/// <summary>
		/// The only publicly writable property; it stays 0 until someone sets it after
		/// construction.
		/// </summary>
		public double DurationInSeconds
		{
			get
			{
				return this.durationInSeconds;
			}
			set
			{
				this.durationInSeconds = value;
			}
		}

		/// <summary>
		/// Stores the arguments as given, without validation, so nulls pass through; shortName
		/// becomes ReportShortName.
		/// </summary>
		public GeneratedReport(AnalysisType runtype, ReportOutputFormat generatorType, string outputFilename, string reportTypeName, string shortName, int reportOrder)
		{
			this.Runtype = runtype;
			this.GeneratorType = generatorType;
			this.OutputFilename = outputFilename;
			this.ReportTypeName = reportTypeName;
			this.ReportShortName = shortName;
			this.ReportOrder = reportOrder;
		}
	}
}
