/*
 * Renders the Razor resources of the settings export. A path such as
 * "~/Modules/SAL/ConfigurationCore/Resources/Global.css" names a manifest resource of this
 * assembly, found by MyTemplateManager by the suffix "Modules.SAL.ConfigurationCore.Resources.Global.css";
 * the resource is rendered as a Razor template with the given model, and a template can include
 * another through @Include with such a path. Values are HTML-encoded. Compiled templates are
 * cached by path and model type. RazorEngine fails a template on any compiler warning, and under
 * Mono the loaded System.Memory repeats types of mscorlib (warning CS1685), so templates are
 * compiled with that warning off.
 */
namespace OBNOZO.Engine.ConfigurationCore
{
    using System;
    using System.CodeDom;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using Microsoft.CSharp;
    using RazorEngine.Compilation;
    using RazorEngine.Compilation.CSharp;
    using RazorEngine.Configuration;
    using RazorEngine.Templating;

    public static class Config
    {
        private static readonly MyTemplateManager templateManager = new MyTemplateManager();
        private static readonly TemplateService service = CreateService();

        /// <summary>
        /// The resource at path rendered with model; throws when no resource has that name.
        /// </summary>
        public static string AssemblyResources<T>(string path, T model)
        {
            templateManager.RegisterAssembly(typeof(Config).Assembly);
            string template = templateManager.Resolve(path);
            if (template == null)
                throw new InvalidOperationException("Resource not found: " + path);

            lock (service)
            {
                return service.Parse(template, model, null, path + "|" + typeof(T).FullName);
            }
        }

        private static TemplateService CreateService()
        {
            TemplateServiceConfiguration configuration = new TemplateServiceConfiguration();
            configuration.Resolver = templateManager;
            configuration.CompilerServiceFactory = new TemplateCompilerServiceFactory();
            configuration.Namespaces.Add("System.Linq");
            configuration.Namespaces.Add("OBNOZO.Engine.ConfigurationCore");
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
