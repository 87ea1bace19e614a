/*
 * Works out URLs and file names for module file entries and finds the package file a module file
 * comes from. The URL helpers turn backslashes into slashes and prefer Url over Path. The master
 * page and page layout checks build on the file URL and the parent module's Url. GetDependendFile
 * goes the other way: it builds a backslash path from the file and module paths, probes the
 * application's element manifest, resource, template file and root file entries in a fixed order,
 * and returns the first match. GetPathOfDependencyInformationProvider maps any of those four
 * result kinds back to the file it names.
 */
using System;
using System.IO;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.WSP;
using System.Linq;

namespace OBNOZO.Sdk.Helpers
{
	/// <summary>
	/// This class provides some helperfunctions for modules
	/// </summary>
	public static class ModuleHelper
	{
		/// <summary>
		/// Gets the URL of fileDefinition.
		/// </summary>
		/// <param name="fileDefinition">The file definition.</param>
		/// <returns></returns>
		public static string GetUrlOfFileDefinition(IModuleFileDefinition fileDefinition)
		{
			// The module part is null when the module has neither Url nor Path.
			string urlOfModule = GetUrlOfModule(fileDefinition.ParentModule);

			string filedefinitionurl = fileDefinition.Url != null ? fileDefinition.Url.Replace("\\","/") : null;
			if(string.IsNullOrEmpty(filedefinitionurl))
			{
				filedefinitionurl = fileDefinition.Path.Replace("\\","/");	
			}

			// The module prefix is used only when the module's own Url is set. With module Path
			// "Files" and file Url "a.css" the result is "a.css", while module Url "Style Library"
			// gives "Style Library/a.css".
			if (!string.IsNullOrEmpty( fileDefinition.ParentModule.Url ))
			{
				return urlOfModule  + "/" + filedefinitionurl;
			}
			return  filedefinitionurl;
		}

		/// <summary>
		/// Gets the URL of module.
		/// </summary>
		/// <param name="moduleDefinition">The module definition.</param>
		/// <returns></returns>
		public static string GetUrlOfModule(IModuleDefinition moduleDefinition)
		{
			// Url wins over Path, both get backslashes turned into slashes, and null is returned
			// when neither is set.
			if (!string.IsNullOrEmpty(moduleDefinition.Url))
			{
				return moduleDefinition.Url.Replace("\\", "/");
			}
			if (!string.IsNullOrEmpty(moduleDefinition.Path))
			{
				return moduleDefinition.Path.Replace("\\", "/");
			}
			return null;
		}

		/// <summary>
		/// Determines whether the specified target is MasterPage.
		/// </summary>
		/// <param name="target">The target.</param>
		/// <returns>
		/// 	<c>true</c> if the specified target is master page; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsMasterPage(FileDefinition target)
		{
			// Both conditions must hold: the URL ends in ".master" ignoring case, and the parent
			// module Url equals "_catalogs/masterpage" ignoring case. The module Url is compared
			// as it is, so a trailing slash or a backslash form does not match.
			string url = GetUrlOfFileDefinition(target);
			if (url.EndsWith(".master", StringComparison.InvariantCultureIgnoreCase) && target.Parent.Url != null && target.Parent.Url.Equals("_catalogs/masterpage", StringComparison.InvariantCultureIgnoreCase))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether the specified target is PageLayout.
		/// </summary>
		/// <param name="target">The target.</param>
		/// <returns>
		/// 	<c>true</c> if the specified target is page layout; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsPageLayout(FileDefinition target)
		{
			// Same rule as IsMasterPage, but for files ending in ".aspx".
			if (GetUrlOfFileDefinition(target).EndsWith(".aspx", StringComparison.InvariantCultureIgnoreCase) && target.Parent.Url != null && target.Parent.Url.Equals("_catalogs/masterpage", StringComparison.InvariantCultureIgnoreCase))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gets the filename of file definition.
		/// </summary>
		/// <param name="target">The target.</param>
		/// <returns></returns>
		public static string GetFilenameOfFileDefinition(FileDefinition target)
		{
			// Path takes priority over Url here, the reverse of GetUrlOfFileDefinition. A Path of
			// "" is not null, so Url is skipped and "[Not set]" is returned.
			string fileContent="";
			if (target.Path != null)
			{
				fileContent = target.Path;
			}
			else if (target.Url != null)
			{
				fileContent = target.Url;
			}
			if( string.IsNullOrEmpty( fileContent ) )
			{
				return "[Not set]";
			}
			fileContent = fileContent.Replace("\\", "/");
			// Keeps only the last segment after normalizing, e.g. "Images\logo.png" becomes
			// "Images/logo.png" and then "logo.png".
			if (fileContent.Contains("/"))
			{
				fileContent = fileContent.Substring(fileContent.LastIndexOf("/") + 1);
			}
			return fileContent;
		}

		/// <summary>
		/// Covers the four provider kinds GetDependendFile can return: template, root and resource
		/// entries give their ManifestFile, element manifests give their ElementFile. Any other
		/// provider gives null.
		/// </summary>
		public static string GetPathOfDependencyInformationProvider(IDependencyInformationProvider dependencyProvider)
		{
			// detect parent dependency

			if( dependencyProvider is TemplateFileReference )
			{
				return (dependencyProvider as TemplateFileReference).ManifestFile;
			}
			else if( dependencyProvider is RootFileReference )
			{
				return (dependencyProvider as RootFileReference).ManifestFile;
			}
			else if( dependencyProvider is ResourceDefinition )
			{
				return (dependencyProvider as ResourceDefinition).ManifestFile;
			}
			else if( dependencyProvider is ElementManifestReference )
			{
				return (dependencyProvider as ElementManifestReference).ElementFile;
			}
			return null;
		}

		public static IDependencyInformationProvider GetDependendFile(FileDefinition fileDefinition)
		{
			IDependencyInformationProvider parentDependency = null;
			ModuleDefinition module = fileDefinition.Parent;
			// File Path is preferred with Url as fallback, and the module Path is prepended.
			// Module Path "Files" with file Url "css/a.css" gives "Files\css/a.css", and the
			// replace below turns that into "Files\css\a.css".
			string usedPath = fileDefinition.Path;
			if (string.IsNullOrEmpty(usedPath))
			{
				usedPath = fileDefinition.Url;
			}
			if (!string.IsNullOrEmpty(module.Path))
			{
				usedPath = module.Path + "\\" + usedPath;
			}

			if ( !string.IsNullOrEmpty( usedPath ) )
			{
			usedPath = usedPath.Replace("/", "\\");
				}

			// extra setuppath might be the case for Web Templates
			if ( string.IsNullOrEmpty( usedPath ) )
			{
				// Reached only when the module has no Path and the file has neither Path nor Url.
				return null;
			}
			

			if (!string.IsNullOrEmpty(module.SetupPath))
			{
				// build path relatively to setup path

				string filePathRelativeToSolutionRoot = module.SetupPath.TrimStart(new char[] { '\\' }).TrimEnd(new char[] { '\\' }) + "\\" + usedPath.TrimStart(new char[] { '\\' });
				// Outer backslashes are trimmed first. SetupPath "\SiteTemplates\X\" with
				// "default.aspx" gives "SiteTemplates\X\default.aspx", which is tried as a
				// template file here.
				parentDependency = fileDefinition.ParentApplication.FindTargetDependency(typeof(TemplateFileReference), filePathRelativeToSolutionRoot, filePathRelativeToSolutionRoot, new KnownDependenciesProvider());
				if ( parentDependency != null )
				{
					return parentDependency;
				}
				else
				{
					// If the template file lookup fails, the same path is retried as a root file
					// with a "TEMPLATE\" prefix. If both fail, control falls through to the final
					// null.
					filePathRelativeToSolutionRoot = "TEMPLATE\\" + filePathRelativeToSolutionRoot;
					parentDependency = fileDefinition.ParentApplication.FindTargetDependency(typeof(RootFileReference), filePathRelativeToSolutionRoot, filePathRelativeToSolutionRoot, new KnownDependenciesProvider());
					if ( parentDependency != null )
					{
						return parentDependency;
					}
				}

			}
			else
			{
				// -----------------
				// Module of Feature
				// -----------------
				if ( module.Parent is ElementManifestReference )
				{
					// Feature modules are probed in this order: element manifest, resource,
					// template file, root file. The first match wins.
					FeatureDefinition feature = (module.Parent as ElementManifestReference).Parent;
					// check element file
					string relativefolderForElementFiles = LongFilenameHelper.GetDirectoryName(feature.ManifestFile);
					// Element files are compared, ignoring case, against the feature manifest's
					// folder combined with the path. A manifest in folder "MyFeature" and path
					// "Elements.xml" must match "MyFeature\Elements.xml".
					ElementManifestReference elementmanifest = feature.ElementFiles.Where(t => t.ElementFile.Equals(System.IO.Path.Combine(relativefolderForElementFiles,usedPath),StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
					if (elementmanifest != null)
					{
						return elementmanifest;
					}

					// Check Resources
					string pathAsResourceFile = feature.FeatureName+ "\\" + usedPath;
					// Resources are matched by feature name plus path, e.g.
					// "MyFeature\Elements.xml".
					ResourceDefinition resource = module.ParentApplication.ChildsOfType<ResourceDefinition>().Where(file => file.Location.Equals(pathAsResourceFile,StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
					if (resource != null)
					{
						return resource;
					}

					// Check Feature in TemplateFileReference
					string pathAsTemplateFile ="FEATURES\\" + feature.FeatureName+ "\\" + usedPath;
					// Template files carry a "FEATURES\" prefix here, and the root file lookup
					// below adds "TEMPLATE\" in front of that.
					TemplateFileReference templatefile = module.ParentApplication.ChildsOfType<TemplateFileReference>().Where(file => file.Location.Equals(pathAsTemplateFile, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
					if (templatefile != null)
					{
						return templatefile;
					}

					// Check Feature in Rootfiles
					string pathAsRootFile ="TEMPLATE\\" + pathAsTemplateFile;
					RootFileReference rootfile = module.ParentApplication.ChildsOfType<RootFileReference>().Where(file => file.Location.Equals(pathAsRootFile, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
					if (rootfile != null)
					{
						return rootfile;
					}
					return null;
				}
				else if( module.Parent is SiteDefinition )
				{
					SiteDefinition site = module.Parent as SiteDefinition;

					// -----------------
					// Web Template
					// -----------------
					if( site.Parent is WebTemplateDefinition )
					{
					}
					else if( site.Parent is SiteDefinitionManifestFileReference )
					{
						// -----------------
						// Site Definition
						// -----------------
						string sitedefinitionfoldername = LongFilenameHelper.GetLastPathEntry(LongFilenameHelper.GetParentDirectory((module.Parent as SiteDefinition).ManifestLocation));

						// check element manifests as templatereferences
						// PATH : SiteTemplates\{foldername}\{definitionname}		
						string pathAsTemplateFile ="SiteTemplates\\" + sitedefinitionfoldername + "\\" + usedPath;
						// For a site definition manifest, the last entry of the manifest
						// location's parent directory names the SiteTemplates subfolder used in
						// both lookups.
						TemplateFileReference templatefile = module.ParentApplication.ChildsOfType<TemplateFileReference>().Where(file => file.Location.Equals(pathAsTemplateFile, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
						if (templatefile != null)
						{
							return templatefile;
						}

						// Check Feature in Rootfiles
						string pathAsRootFile ="TEMPLATE\\" + pathAsTemplateFile;
						RootFileReference rootfile = module.ParentApplication.ChildsOfType<RootFileReference>().Where(file => file.Location.Equals(pathAsRootFile, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
						if (rootfile != null)
						{
							return rootfile;
						}
						return null;
					}

				}
			}

			// Reached when the setup path lookups find nothing, for sites under a web template,
			// and for modules whose parent is neither an element manifest nor a site definition.
			return null;
		}
	}
}
