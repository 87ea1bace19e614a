/*
 * Renders the Razor templates of reports and report sections. A template is a manifest resource,
 * found by MyTemplateManager in the assembly of the report or section and in this engine's own,
 * whose name ends with "Templates.<format>.<name>.cshtml": the report pieces are named by their
 * template key, a section by its class name. Word and PDF documents are built from the HTML
 * templates. The view model is the template's Model; a section also gets its SectionViewModel as
 * ViewBag.Section. CSV templates are written as they are, the others HTML-encode their values.
 * Compiled templates are cached by template and model type. RazorEngine fails a template on any
 * compiler warning, and under Mono the loaded System.Memory repeats types of mscorlib (warning
 * CS1685), so templates are compiled with that warning off.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Microsoft.CSharp;
using OBNOZO.Reports.Engine.RazorEngine;
using OBNOZO.Sdk.Reports;
using RazorEngine.Compilation;
using RazorEngine.Compilation.CSharp;
using RazorEngine.Configuration;
using RazorEngine.Templating;
using RazorEngine.Text;

namespace OBNOZO.Reports.Engine
{
    public static class RazorTemplateRenderer
    {
        private static readonly MyTemplateManager templateManager = new MyTemplateManager();
        private static readonly TemplateService encodingService = CreateService(new HtmlEncodedStringFactory());
        private static readonly TemplateService rawService = CreateService(new RawStringFactory());

        public static string RenderReport(string templateKey, ReportOutputFormat outputFormat, AnalysisType analysisType, Type reportType, IReportViewModel viewModel, Action<string> logMessage)
        {
            return Render(templateKey, outputFormat, reportType, viewModel, new DynamicViewBag(), logMessage);
        }

        public static string RenderSection(IReportSection section, int sectionIndex, string sectionRazorName, ReportOutputFormat outputFormat, AnalysisType analysisType, IReportViewModel viewModel, Type parentReportType, Action<string> logMessage)
        {
            viewModel.SectionIndex = sectionIndex;
            DynamicViewBag viewBag = new DynamicViewBag();
            viewBag.AddValue("Section", new SectionViewModel(sectionIndex, section, viewModel));
            return Render(sectionRazorName, outputFormat, section.GetType(), viewModel, viewBag, logMessage);
        }

        private static string Render(string name, ReportOutputFormat outputFormat, Type ownerType, IReportViewModel viewModel, DynamicViewBag viewBag, Action<string> logMessage)
        {
            string format = GetTemplateFormat(outputFormat);
            string templateName = "Templates." + format + "." + name + ".cshtml";
            templateManager.RegisterAssembly(ownerType.Assembly);
            templateManager.RegisterAssembly(typeof(RazorTemplateRenderer).Assembly);
            string template = templateManager.Resolve(templateName);
            if (template == null)
                throw new InvalidOperationException("Report template not found: " + templateName);

            logMessage("RazorTemplateRenderer: " + templateName);
            TemplateService service = format == "CSV" ? rawService : encodingService;
            lock (service)
            {
                return service.Parse(template, viewModel, viewBag, templateName + "|" + viewModel.GetType().FullName);
            }
        }

        private static string GetTemplateFormat(ReportOutputFormat outputFormat)
        {
            switch (outputFormat)
            {
                case ReportOutputFormat.XML:
                case ReportOutputFormat.CSV:
                    return outputFormat.ToString();
                default:
                    return "HTML";
            }
        }

        private static TemplateService CreateService(IEncodedStringFactory encodedStringFactory)
        {
            TemplateServiceConfiguration configuration = new TemplateServiceConfiguration();
            configuration.Resolver = templateManager;
            configuration.EncodedStringFactory = encodedStringFactory;
            configuration.CompilerServiceFactory = new TemplateCompilerServiceFactory();
            configuration.Namespaces.Add("System.Linq");
            configuration.Namespaces.Add("OBNOZO.Sdk.Reports");
            configuration.Namespaces.Add("OBNOZO.Reports.Engine");
            return new TemplateService(configuration);
        }

        private sealed class TemplateCompilerServiceFactory : ICompilerServiceFactory
        {
            public ICompilerService CreateCompilerService(global::RazorEngine.Language language)
            {
                return new TemplateCompilerService();
            }
        }

        /// <summary>
        /// RazorEngine's C# compiler service, with the code provider below.
        /// </summary>
        private sealed class TemplateCompilerService : DirectCompilerServiceBase
        {
            public TemplateCompilerService()
                : base(new CSharpRazorCodeLanguage(true), new TemplateCodeProvider(), null)
            {
            }

            public override IEnumerable<string> IncludeAssemblies()
            {
                return new[] { typeof(Microsoft.CSharp.RuntimeBinder.Binder).Assembly.Location };
            }
        }

        private sealed class TemplateCodeProvider : CSharpCodeProvider
        {
            public override CompilerResults CompileAssemblyFromDom(CompilerParameters options, params CodeCompileUnit[] compilationUnits)
            {
                options.CompilerOptions += " /nowarn:1685";
                return base.CompileAssemblyFromDom(options, compilationUnits);
            }
        }
    }
}
