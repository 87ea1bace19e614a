/*
 * Gives every element of the analysis model a parent link, plus the services that depend on
 * walking up that chain: rule suppressions parsed from the element's OBNOZOComment, localized
 * strings looked up in resource files, and the nearest package or application. A new item starts
 * with a placeholder parent made by TParent's parameterless constructor, and BuildUp swaps in the
 * real one. GetResourceString calls GetAllResourceStrings, which flattens GetAllTranslations. That
 * method searches this element's own resource files when it provides them and then appends
 * whatever the parent returns, so nearer elements come first. Suppression info and the parent
 * package are computed once and cached.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Visitor;
using System.Web.Script.Serialization;

namespace OBNOZO.Sdk.Model
{
   public class ChildItem<TParent> : IChildItem<TParent>, IChildItem where TParent : class, new()
   {

      /// <summary>
      /// Serialized as an XML attribute. Its raw text, split into lines, is what
      /// GetSuppressMessageInfo scans for suppression entries.
      /// </summary>
      [XmlAttribute]
      public string OBNOZOComment
      {
         get { return comment; }
         set { comment = value; }
      }

      private string comment;

      /// <summary>
      /// Null until the first GetSuppressMessageInfo call fills it, and never reset afterwards.
      /// </summary>
      private SuppressMessageInfo suppressMessageInfo = null;

      private IPackage parentPackageCached;

      /// <summary>
      /// A separate flag is used instead of a null check so that a lookup that found no package is
      /// cached too, and the walk up the parents is not repeated.
      /// </summary>
      private bool parentPackageInitialized;

      public bool HasNotifications { get; set; }

      [XmlIgnore]
      public IEnumerable<IModel> Models { get; set; }

      protected ChildItem()
      {
         // The placeholder parent stays until BuildUp supplies the real one. If the placeholder is
         // itself an IChildItem, suppression and translation lookups made before BuildUp walk into
         // it instead.
         Parent = Activator.CreateInstance<TParent>();
         Models = new List<IModel>();
      }

      /// <summary>
      /// Turns one comment line of the form "SuppressMessage": {json} into a SuppressedVisitor. Any
      /// other line, malformed JSON, or JSON without a rule gives null. Example: "SuppressMessage":
      /// {"rule":"R1:Mod","justification":"ok"} gives rule R1, module Mod, no method and
      /// justification ok.
      /// </summary>
      public SuppressedVisitor ParseSuppressionComment(string commentline)
      {
         
         // The line is trimmed first so that indentation inside the comment does not hide the
         // prefix. The prefix match itself is case-sensitive.
         commentline = commentline.Trim();
         if (commentline.StartsWith("\"SuppressMessage\":"))
         {
            // Leaves only the JSON object text after the prefix for the serializer.
            commentline = commentline.Substring("\"SuppressMessage\":".Length);



            try
            {

               JavaScriptSerializer ser = new JavaScriptSerializer();

               // If the JSON text is null or has no rule field, the member access below throws,
               // and the catch turns that into a null return.
               SuppressMessageJSON obj = ser.Deserialize(commentline, typeof(SuppressMessageJSON)) as SuppressMessageJSON;

               var rule = obj.rule;
               string module = null;
               string method = null;
               string justification = obj.justification;

               // A rule written as Rule:Module carries the module after the colon, and any further
               // colon-separated parts are dropped. Without a colon the module stays null.
               if (rule.Contains(":"))
               {
                  var parts = rule.Split(':');
                  rule = parts[0];
                  module = parts[1];
               }

               // The method argument is always null here, as is the last constructor argument.
               return new SuppressedVisitor(rule, module, method, justification, null);

            }
            catch (Exception)
            {
            }

         }
         return null;
      }

      /// <summary>
      /// Collects the suppressions from every line of this element's comment and adds all
      /// suppressions inherited from the parent chain. The result is kept for all later calls, so
      /// changes to OBNOZOComment after the first call are not picked up.
      /// </summary>
      public SuppressMessageInfo GetSuppressMessageInfo()
      {
         if (suppressMessageInfo == null)
         {
            suppressMessageInfo = new SuppressMessageInfo();
            if (!string.IsNullOrEmpty(comment))
            {
               // Splitting on both CR and LF with empty entries removed handles either line
               // ending, so "a\r\nb" gives the two lines a and b.
               var lines = comment.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries).Select(line => line.Trim()).ToArray();
               foreach (var commentline in lines)
               {
                  var suppressedvisitor = ParseSuppressionComment(commentline);
                  if (suppressedvisitor != null)
                  {
                     suppressMessageInfo.AddSuppressedVisitor(suppressedvisitor);
                  }
               }
            }



            // The parent's info is cached too and already includes its own ancestors, so one call
            // pulls in the whole chain. A failure anywhere up the chain is swallowed, which leaves
            // only this element's own suppressions.
            if (Parent != null && Parent is IChildItem)
            {
               try
               {
                  suppressMessageInfo.AddSuppressedVisitors((Parent as IChildItem).GetSuppressMessageInfo().SuppressedVisitors);
               }
               catch { }
               
            }
         }
         return suppressMessageInfo;
      }

      /// <summary>
      /// XmlIgnore keeps this back-reference out of serialized output, which would otherwise lead
      /// from child to parent and back.
      /// </summary>
      [OBNOZO.Sdk.Utilities.DoNotIterate]
      [XmlIgnore]
      public TParent Parent { get; private set; }

      /// <summary>
      /// Called a new generic parent is set for this item
      /// </summary>
      /// <param name="parentElement">The new Parent item for this item</param>
      /// <param name="serviceProvider">Service provider for callback</param>
      public void BuildUp(TParent parentElement, IServiceProvider serviceProvider)
      {
         Contract.RequiresArgumentNonNull(() => parentElement, parentElement);
         Contract.RequiresArgumentNonNull(() => serviceProvider, serviceProvider);

         // Parent is set before OnBuildUp runs, so overrides can already reach it. ParentPackage
         // keeps its cached answer if it was read before this call.
         Parent = parentElement;
         OnBuildUp(serviceProvider);
      }

      /// <summary>
      /// Hook for derived types; the base version does nothing.
      /// </summary>
      protected virtual void OnBuildUp(IServiceProvider serviceProvider) { }

      /// <summary>
      /// Called right before the model is going to be analyzed.
      /// </summary>
      public virtual void OnAnalysisStarting() { }

      /// <summary>
      /// Called right after the model has been analyzed.
      /// </summary>
      public virtual void OnAnalysisFinished() { }

      /// <summary>
      /// Gets the current parent object.
      /// </summary>
      /// <returns></returns>
      public object GetParent()
      {
         return Parent;
      }

      [XmlIgnore]
      public virtual bool IsAnalyzable
      {
         get
         {
            return true;
         }
      }

      /// <summary>
      /// The key itself serves as the fallback, so an unresolved key comes back unchanged.
      /// </summary>
      public string GetResourceString(string originalresourceKey)
      {
         return GetResourceString(originalresourceKey, originalresourceKey);
      }


      /// <summary>
      /// Returns the best resource string (taken from resx with key) or the default Value, if no resource could not be found
      /// </summary>
      /// <param name="originalresourceKey"></param>
      /// <param name="defaultValue"></param>
      /// <param name="includeNonDefaultResxFiles"> if set to false and the default.resx file could not be found, then the defalt value is returned</param>
      /// <returns></returns>
      public string GetResourceString(string originalresourceKey, string defaultValue, bool includeNonDefaultResxFiles = true)
      {
         // A null or empty key returns the default at once, without any lookup.
         if (string.IsNullOrEmpty(originalresourceKey))
         {
            return defaultValue;
         }

         // Text holding several embedded $ tokens is resolved token by token. A string with a
         // single '$' falls through to the whole-string lookup below.
         if (originalresourceKey.Contains("$Resources:"))
         {
            try
            {
               // Splitting on '$' gives one more part than there are '$' characters. For example,
               // "$Resources:a,B; x $Resources:a,C;" splits into 3 parts, so count is 2 and the
               // regex path is taken.
               int count = originalresourceKey.Split('$').Length - 1;
               if (count > 1)
               {
                  // Each match starts at a '$' and ends at the last ';' before the next '$', and
                  // GetCodeForText replaces it. Literal text between tokens is kept. This path
                  // always includes non-default resx files, whatever includeNonDefaultResxFiles
                  // says.
                  return Regex.Replace(originalresourceKey, @"\$([^\$]*)\;", new MatchEvaluator(GetCodeForText));
               }
            }
            catch { }

         }

         var resources = GetAllResourceStrings(originalresourceKey, includeNonDefaultResxFiles);

         // The translation stored under the locale key "default" is preferred. Otherwise whichever
         // entry the dictionary yields first is used, and with no entries the caller's default is
         // returned.
         if (resources.Any())
         {
            if (resources.ContainsKey(("default")))
            {
               return resources["default"];
            }
            else
            {
               return resources.First().Value;
            }
         }
         else
         {
            return defaultValue;
         }
      }

      /// <summary>
      /// Regex callback. Groups[0] is the whole match, including '$' and ';', which is the form
      /// GetAllTranslations parses. A token that cannot be resolved is returned as is, so it stays
      /// visible in the output.
      /// </summary>
      private string GetCodeForText(Match match)
      {
         var originalresourceKey = match.Groups[0].Value;

         var resources = GetAllResourceStrings(originalresourceKey);

         if (resources.Any())
         {
            if (resources.ContainsKey("default"))
            {
               return resources["default"];
            }
            else
            {
               return resources.First().Value;
            }
         }
         else
         {
            return originalresourceKey;
         }
      }

      /// <summary>
      /// Parses a key such as "$Resources:core,Title;" into bundle core and key Title; without a
      /// comma, "$Resources:Title" uses the bundle Resources. It gathers hits from this element's
      /// base bundle file and, on request, from each locale-suffixed file, then appends the
      /// parent's results. Elements without resource files, and keys lacking the $Resources:
      /// prefix, add nothing of their own but still defer to the parent.
      /// </summary>
      public List<ResourceTranslation> GetAllTranslations(string originalresourceKey, bool includeNonDefaultResxFiles = true)
      {
         var list = new List<ResourceTranslation>();

         if (string.IsNullOrEmpty(originalresourceKey))
         {
            return list;
         }


         if (this is IResourceDictionaryProvider)
         {
            // resources are searched
            string resourceKey = originalresourceKey;

            // Trimming happens only after this check, so a key with leading whitespace is not
            // parsed here.
            if (resourceKey.StartsWith("$Resources:"))
            {
               bool useThisResourceBundle = true;
               resourceKey = resourceKey.Trim();
               if (resourceKey.EndsWith(";"))
               {
                  resourceKey = resourceKey.TrimEnd(';');
               }
               string resourceBundleName = string.Empty;

               // Everything up to the last colon is discarded, so "$Resources:core,Title" becomes
               // "core,Title".
               resourceKey = resourceKey.Substring(resourceKey.LastIndexOf(":") + 1);
               resourceKey = resourceKey.Trim();

               if (resourceKey.Contains(","))
               {
                  resourceBundleName = resourceKey.Substring(0, resourceKey.IndexOf(","));
                  resourceKey = resourceKey.Substring(resourceKey.IndexOf(",") + 1);
                  resourceKey = resourceKey.Trim();
                  resourceBundleName = resourceBundleName.Trim();
               }
               else
               {
                  resourceBundleName = "Resources";
               }

               // Get the resource if in current context
               if (useThisResourceBundle)
               {
                  var sharePointApplication = this as IResourceDictionaryProvider;

                  var resourceFiles = sharePointApplication.InternalResourceFiles;
                  if (resourceFiles.Any())
                  {

                     // default locale
                     foreach (var ressourceFile in resourceFiles)
                     {
                        // The unsuffixed file, matched by name case-insensitively, supplies an
                        // entry tagged with the file's own Locale.
                        if (ressourceFile.FilenameWithoutExtension.Equals(resourceBundleName, StringComparison.InvariantCultureIgnoreCase))
                        {
                           // The Entries dictionaries are shared between elements, so they are
                           // read under a lock on the dictionary itself.
                           lock (ressourceFile.Entries)
                           {
                              // Look for the resx file
                              if (ressourceFile.Entries != null)
                              {
                                 // Look in node
                                 if (ressourceFile.Entries.ContainsKey(resourceKey))
                                 {
                                    list.Add(new ResourceTranslation() { LocalizedString = originalresourceKey, LocalizedKey = resourceKey, Translation = ressourceFile.Entries[resourceKey], ResXFile = ressourceFile.FullPathToResxFile, ResXFileSolution = ressourceFile.SolutionName, Locale = ressourceFile.Locale });
                                 }
                              }
                           }
                        }

                     }


                     // other locales
                     if (includeNonDefaultResxFiles)
                     {
                        // Locales are tried in table order, and for "de-de" the file name must be
                        // core.de-de. Each hit is tagged with the locale string from the table,
                        // not with the file's Locale. Every resource file is scanned once per
                        // table entry.
                        foreach (var locale in AvailableLocales)
                        {
                           foreach (var ressourceFile in resourceFiles)
                           {
                              string filenameWithLocale = resourceBundleName + "." + locale;
                              if (ressourceFile.FilenameWithoutExtension.Equals(filenameWithLocale, StringComparison.InvariantCultureIgnoreCase))
                              {
                                 lock (ressourceFile.Entries)
                                 {
                                    // Look for the resx file
                                    if (ressourceFile.Entries != null)
                                    {
                                       // Look in node
                                       if (ressourceFile.Entries.ContainsKey(resourceKey))
                                       {
                                          list.Add(new ResourceTranslation() { LocalizedString = originalresourceKey, LocalizedKey = resourceKey, Translation = ressourceFile.Entries[resourceKey], ResXFile = ressourceFile.FullPathToResxFile, ResXFileSolution = ressourceFile.SolutionName, Locale = locale });
                                       }
                                    }
                                 }
                              }
                           }
                        }
                     }
                  }
               }
            }
         }

         // Add the translations found in the parent
         if (Parent != null && Parent is IChildItem)
         {
            // The parent's results come after this element's own. GetAllResourceStrings keeps the
            // first value per locale, so the nearest element overrides its ancestors. The
            // recursion stops at a parent that is not an IChildItem.
            var results = (Parent as IChildItem).GetAllTranslations(originalresourceKey, includeNonDefaultResxFiles);
            list.AddRange(results);
         }

         return list;
      }


      /// <summary>
      /// Returns a dictionary of locale -> value pairs with all resource strings. The "default" key represents the default locale.
      /// </summary>
      /// <param name="originalresourceKey"></param>
      /// <param name="includeNonDefaultResxFiles"></param>
      /// <returns></returns>
      public Dictionary<string, string> GetAllResourceStrings(string originalresourceKey, bool includeNonDefaultResxFiles = true)
      {
         // Keeps the first translation seen for each locale, comparing locale strings
         // case-sensitively. If this element has de-de "Titel" and its parent has de-de "Kopf",
         // the result is de-de → Titel.
         Dictionary<string, string> uniqueValues = new Dictionary<string, string>();

         foreach (var translation in GetAllTranslations(originalresourceKey, includeNonDefaultResxFiles))
         {
            if (!uniqueValues.ContainsKey(translation.Locale))
            {
               uniqueValues.Add(translation.Locale, translation.Translation);
            }
         }

         return uniqueValues;
      }

      /// <summary>
      /// Returns this item if it is a package, else the direct parent if that is one, else whatever
      /// the parent reports. The first answer, even null, is cached and never recomputed, so
      /// reading this before BuildUp fixes the result from the placeholder parent.
      /// </summary>
      [XmlIgnore]
      [DoNotIterate]
      public virtual IPackage ParentPackage
      {
         get
         {
            if (parentPackageInitialized)
            {
               return parentPackageCached;
            }

            IPackage p = null;
            if (this is IPackage)
            {
               p = this as IPackage;
            }
            else if (this.Parent != null)
            {
               if (this.Parent is IPackage)
               {
                  p = (this.Parent as IPackage);
               }
               else
               {
                  var pp = this.Parent as IChildItem;
                  if (pp != null)
                  {
                     p = pp.ParentPackage;
                  }
               }
            }

            parentPackageInitialized = true;
            parentPackageCached = p;
            return p;
         }
      }

      /// <summary>
      /// Same walk as ParentPackage but without caching, so it always follows the current parent
      /// chain. It returns null when no application is found.
      /// </summary>
      [XmlIgnore]
      [DoNotIterate]
      public ISharePointApplication ParentApplication
      {
         get
         {
            if (this is ISharePointApplication)
            {
               return this as ISharePointApplication;
            }
            else if (this.Parent != null)
            {
               if (this.Parent is ISharePointApplication)
               {
                  return (this.Parent as ISharePointApplication);
               }
               else
               {
                  var pp = this.Parent as IChildItem;
                  if (pp != null)
                  {
                     return pp.ParentApplication;
                  }
               }
            }
            return null;
         }
      }

      /// <summary>
      /// The first non-empty argument wins; with none, or with no arguments, the result is
      /// "unknown". For example, (null, "", "Title") gives "Title".
      /// </summary>
      public string MakeReadableName(params string[] IdElements)
      {
         foreach (var idElement in IdElements)
         {
            if (!string.IsNullOrEmpty(idElement))
            {
               return idElement;
            }
         }
         return "unknown";
      }

      /// <summary>
      /// Returns the a list of available locales (even if no resource bundles are present)
      /// </summary>
      [XmlIgnore]
      [DoNotIterate]
      public IEnumerable<string> AvailableLocales
      {
         get { return AvailableLocaleKeys; }
      }

      /// <summary>
      /// Lower-case culture names shared by all items. Each is joined to a bundle name with a dot
      /// to form a locale-specific resx file name, which is compared case-insensitively. The order
      /// of the entries sets the order in which locale translations are found.
      /// </summary>
      private static readonly string[] AvailableLocaleKeys =
         // en js version	// icu version  // lcid // language
         {
            "en-us"	,	// en_US    	// 1033 // System Default/English (United States)
            "en-gb"	,	// en_150    	// 2057 // English (Britain)
            "de-at"	,	// de_AT    	// 3079 // German (Austria)
            "de-ch"	,	// de_CH		// 2055	// German (Switzerland)
            "de-de"	,	// de_DE		// 1031	// German (Standard)
            "de-li"	,	// de_LI
            "de-lu"	,	// de_LU		// 5127	// German (Luxembourg)
            "fo"		,	// fo_FO		// 1080	// Faroese (Faroe Islands)
            "fr-be"	,	// fr_BE		// 2060	// French (Belgium)
            "fr-ca"	,	// fr_CA		// 3084	// French (Canada)
            "fr-ch"	,	// fr_CH		// 4108	// French (Switzerland)
            "fr-fr"	,	// fr_FR		// 1036	// French (France)
            "fr-lu"	,	// fr_LU		// 5132	// French (Luxembourg)
            "af"		,	// af_ZA		// 1078	// Afrikaans (South Africa)
            "am"		,	// am_ET		// 1118	// Amharic (Ethiopia)
            "ar-ae"	,	// ar_AE		// 14337// Arabic (U.A.E.)
            "ar-bh"	,	// ar_BH		// 15361// Arabic (Bahrain)
            "ar-dz"	,	// ar_DZ		// 5121	// Arabic (Algeria)
            "ar-eg"	,	// ar_EG		// 3073	// Arabic (Egypt)
            "ar-iq"	,	// ar_IQ		// 2049	// Arabic (Iraq)
            "ar-jo"	,	// ar_JO		// 11265// Arabic (Jordan)
            "ar-kw"	,	// ar_KW		// 13313// Arabic (Kuwait)
            "ar-lb"	,	// ar_LB		// 12289// Arabic (Lebanon)
            "ar-ly"	,	// ar_LY		// 4097	// Arabic (Libya)
            "ar-ma"	,	// ar_MA		// 6145	// Arabic (Morocco)
            "ar-om"	,	// ar_OM		// 8193	// Arabic (Oman)
            "ar-qa"	,	// ar_QA		// 16385// Arabic (Qatar)
            "ar-sa"	,	// ar_SA		// 1025	// Arabic (Saudi Arabia)
            "ar-sy"	,	// ar_SY		// 10241// Arabic (Syria)
            "ar-tn"	,	// ar_TN		// 7169	// Arabic (Tunisia)
            "ar-ye"	,	// ar_YE		// 9217	// Arabic (Yemen)
            "as"		,	//	as_IN		// 1101 // Assamese ( only NTL )
            "az-az"	,
            "az-az"	,	//	// Azerbaijani (Cyrillic)
            "be"		,	// be_BY		// 1059	// Belarusian (Belarus)
            "bg"		,	// bg_BG		// 1026	// Bulgarian (Bulgaria)
            "bn"		,	//	// 1093 // Bengali, Standard (Bangladesh)
            "bn"		,	//	// 2117 // Bengali, Standard (India)
            "bo"		,	//	// 1105 // Tibetan
            "bs"		,	//	// 5146 // Bosnian (ISO)
            "ca"		,	//	// 1027 // Catalan
            "cs"		,	// cs_CZ		// 1029	// Czech (Czech Republic)
            "cy"		,	//	// 1106 // Welsh (ISO like) // also known as cy-GB
            "da"		,	// da_DK		// 1030	// Danish (Denmark)
            "dv"		,	//	// 1125 // Divehi (Maldivian)
            "el"		,	// el_GR		// 1032	// Greek (Greece)
            "en-au"	,	// en_AU		// 3081	// English (Australia)
            "en-bz"	,	// en_BZ		// 10249// English (Belize)
            "en-ca"	,	// en_CA		// 4105	// English (Canada)
            "en-cb"	,	// en_029		// 9225	// English (Caribbean)
            "en-ie"	,	// en_IE		// 6153	// English (Ireland)
            "en-in"	,	// en_IN		// 2121	// English (India)
            "en-jm"	,	// en_JM		// 8201	// English (Jamaica)
            "en-nz"	,	// en_NZ		// 5129	// English (New Zealand)
            "en-ph"	,	// en_PH		// 13321// English (Republic of the Philippines)
            "en-tt"	,	// en_TT		// 11273// English (Trinidad and Tobago)
            "en-za"	,	// en_ZA		// 7177	// English (South Africa)
            "es-ar"	,	// es_AR		// 11274// Spanish (Argentina)
            "es-bo"	,	// es_BO		// 16394// Spanish (Bolivia)
            "es-cl"	,	// es_CL		// 13322// Spanish (Chile)
            "es-co"	,	// es_CO		// 9226	// Spanish (Colombia)
            "es-cr"	,	// es_CR		// 5130	// Spanish (Costa Rica)
            "es-do"	,	// es_DO		// 7178	// Spanish (Dominican Republic)
            "es-ec"	,	// es_EC		// 12298// Spanish (Ecuador)
            "es-es"	,	// es_ES		// 3082	// Spanish (Spain, Traditional Sort)
            "es-gt"	,	// es_GT		// 4106	// Spanish (Guatemala)
            "es-hn"	,	// es_HN		// 18472// Spanish (Honduras)
            "es-mx"	,	// es_MX		// 2058	// Spanish (Mexico)
            "es-ni"	,	// es_NI		// 19496// Spanish (Nicaragua)
            "es-pa"	,	// es_PA		// 6154	// Spanish (Panama)
            "es-pe"	,	// es_PE		// 10250// Spanish (Peru)
            "es-pr"	,	// es_PR		// 20520// Spanish (Puerto Rico)
            "es-py"	,	// es_PY		// 15370// Spanish (Paraguay)
            "es-sv"	,	// es_SV		// 17418// Spanish (El Salvador)
            "es-uy"	,	// es_UY		// 14346// Spanish (Uruguay)
            "es-ve"	,	// es_VE		// 8202	// Spanish (Venezuela)
            "et"		,	// et_EE		// 1061	// Estonian (Estonia)
            "eu"		,	// eu_ES		// 1069	// Basque
            "fa"		,	// fa_IR		// 1065	// Farsi (Iran)
            "fi"		,	// fi_FI		// 1035	// Finnish (Finland)
            "gd"		,	//	// 1084 // Scottish Gaelic
            "gd-ie"	,	//	// 2108 // Irish ("Gaelic" (Irish) used in older DMs)
            "gn"		,	//	// temp // Guarani
            "gu"		,	//	// 1095 // Gujarati
            "he"		,	// he_IL		// 1037	// Hebrew (Israel)
            "hi"		,	//	// 1081 // Hindi
            "hr"		,	// hr_HR		// 1050	// Croatian (Croatia)
            "hu"		,	//hu			// 1038 // Hungarian - Hungary
            "hy"		,	//hy			// 1067 // Armenian - Armenia
            "id"		,	//id			// 1057 // Indonesian - Indonesia
            "is"		,	//is			// 1039 // Icelandic - Iceland
            "it-ch"	,	//it-ch		// 2064 // Italian - Switzerland
            "it-it"	,	//it-it		// 1040 // Italian - Italy
            "ja"		,	//ja			// 1041 // Japanese - Japan
            "kk"		,	//kk			// 1087 // Kazakh - Kazakhstan
            "km"		,	//km			// 1107 // Khmer - Cambodia
            "kn"		,	//kn			// 1099 // Kannada - India
            "ko"		,	// ko_KR		// 1042	// Korean (Extended Wansung)
            "ks"		,	//ks			//  1120// Kashmiri (Perso-Arabic) India
            "la"		,	//la			// 1108 // Lao (Lao PDR)
            "lo"		,	//lo			// 1108 // Lao - Laos
            "lt"		,	// lt_LT		// 1063	// Lithuanian (Lithuania)
            "lv"		,	//lv			// 1062 // Latvian - Latvia
            "mi"		,	//mi			// 1153 // Maori - New Zealand
            "mk"		,	// mk_MK		// 1071	// F.Y.R.O. Macedonian
            "ml"		,	//ml			// 1100 // Malayalam - India
            "mn"		,	//mn			// 1104 // Mongolian (Cyrillic) - Mongolia
            "mn"		,	//mn			// 2128 // Mongolian (PRC)	
            "mr"		,	//mr			// 1102 // Marathi - India
            "ms-bn"	,	//ms-bn		// 2110 // Malay (Brunei Darussalam)
            "ms-my"	,	//ms-my		// 1086 // Malay (Malaysia)
            "mt"		,	//mt			// 1082 // Maltese - Malta
            "my"		,	//my			// 1109 // Burmese - Myanmar
            "ne"		,	//ne			// 1121 // Nepali (India)
            "nl-be"	,	//nl-be		// 2067 // Flemish (Belgium)
            "nl-nl"	,	//nl-nl		// 1043 // Dutch (Netherlands)
            "no-no"	,	//no			// 1044 // Norwegian (Bokmal)
            "no-no"	,	//nn			// 2068 // Norwegian
            "or"		,	//or			// 1096 // Oriya - India
            "pa"		,	//pa			// 1094 // Punjabi - India
            "pl"		,	// pl_PL		// 1045	// Polish (Poland)
            "pt-br"	,	//pt-br		// 1046 // Portuguese (Brazil)
            "pt-pt"	,	//pt-pt		// 2070 // Portuguese (Portugal)
            "rm"		,	//rm			// 1047  // Rhaeto-Romanic
            "ro"		,	//ro			// 1048 // Romanian
            "ro-mo"	,	//ro-mo		// 2072 // Romanian - Moldova
            "ru"		,	//ru			// 1049  // Russian
            "ru-mo"	,	//ru-mo		// 2073 // Russian - Moldova
            "sa"		,	//sa			// 1103 // Sanskrit - India
            "sb"		,	//sb			// 1070   Sorbian
            "sd"		,	//sd			// 1113 // Sindhi - India
            "si"		,	//si			// 1115 // Sinhala - Sri Lanka
            "sk"		,	// sk		// 1051 // Slovak
            "sl"		,	// sl		// 1060 // Slovenian
            "so"		,	//so			// 1143 // Somali
            "sq"		,	//sq			// 1052 // Albanian - Albania
            "sr-sp"	,	//sr-sp		// 7194 // Serbian (Cyrillic)
            "sr-sp"	,	//sr-sp		// 3098 // Serbian (Latin)
            "sv-fi"	,	//sv-fi		// 2077 // Swedish (Finland)
            "sv-se"	,	//sv-se		// 1053 // Swedish
            "sw"		,	//sw			// 1089  // Swahili (Kenya)
            "ta"		,	//ta			// 1097 // Tamil - India
            "te"		,	//te			// 1098 // Telugu - India
            "tg"		,	//tg			// 1064 // Tajik - Tajikistan
            "th"		,	// th		// 1054 // Thai
            "tk"		,	//	tk		// 1090 // Turkmen
            "tn"		,	//tn			// 1074  // Setswana - South Africa
            "tr"		,	// tr		// 1055 // Turkish
            "ts"		,	//ts			// 1073 // Tsonga, South Africa
            "tt"		,	//tt			// 1092 // Tatar - Russia
            "uk"		,	// uk_UA		// 1058	// Ukrainian (Ukraine)
            "ur"		,	//ur			// 1088 // Urdu - India
            "uz-uz"	,	//uz-uz		// 2115 // Uzbek (Cyrillic) - Uzbekistan
            "uz-uz"	,	//uz-uz		// 1091 // Uzbek (Latin) - Uzbekistan
            "vi"		,	//vi			// 1066 // Vietnamese - Vietnam
            "xh"		,	//xh			// 1076 // Xhosa - South Africa
            "yi"		,	//yi			// 1085 // Yiddish
            "zh-cn"	,	//zh-cn		// 2052 // Chinese (People's Republic of China) - PRC
            "zh-hk"	,	//zh-hk		// 3076 // Chinese (Hong Kong S.A.R.)
            "zh-mo"	,	//zh-mo		// 5124 // Chinese (Macau S.A.R.)
            "zh-sg"	,	//zh-sg		// 4100 // Chinese (Singapore)
            "zh-tw"	,	//zh-tw		// 1028 // Chinese (Taiwan)
            "zu"		,	//zu			// 1077 // Zulu - South Africa
         };
   }
}
