/*
 * The WebDeploy package (.zip) of the remote web that an app package carries. ManifestFile is the
 * .zip inside the extracted app; BuildUp unpacks it into a WEBDEPLOY_ folder beside it and then
 * builds the WebDeploy model of that folder.
 */
namespace OBNOZO.Sdk.Model.Apps
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.Web;
    using OBNOZO.Sdk.Web.Model;

    public class AppWebWebDeployPackage : WebDeployPackage
    {
        /// <summary>
        /// Full path of the WebDeploy .zip file in the extracted app package.
        /// </summary>
        [XmlIgnore]
        public new string ManifestFile { get; set; }

        protected override void OnBuildUp(IServiceProvider serviceProvider)
        {
            this.Location = Path.Combine(LongFilenameHelper.GetDirectoryName(this.ManifestFile), ZIPPathFromAppFileName(this.ManifestFile));
            if (!LongFilenameHelper.DirectoryExists(this.Location))
            {
                Zip.ExtractZipToFolder(this.ManifestFile, this.Location);
            }

            base.OnBuildUp(serviceProvider);
        }
    }
}
