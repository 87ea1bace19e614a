using OBNOZO.Sdk;

using System.ComponentModel;
using System.Reflection;

namespace OBNOZO.Metrics
{
    /// <summary>
    /// Number of SharePoint artefacts in a solution
    /// </summary>
    [System.ComponentModel.Category("Artifacts")]
    [System.ComponentModel.Description("Tells which SharePoint artifacts are used in the application. These numbers help to see the complexitiy of the application and the impact on the SharePoint farm.")]
    [Obfuscation(Exclude = true)]
    [VisitorGroupMetadata(Category = "Artifacts", Description = "Tells which SharePoint artifacts are used in the application. These numbers help to see the complexitiy of the application and the impact on the SharePoint farm.")]
    public class ArtefactsGroup : IVisitorGroup
    { }

    /// <summary>
    /// Number of SharePoint artefacts in an assembly
    /// </summary>
    [System.ComponentModel.Category("Assembly Artifacts")]
    [System.ComponentModel.Description("Tells which SharePoint artifacts are used in the application. These numbers help to see the complexitiy of the application and the impact on the SharePoint farm.")]
    [Obfuscation(Exclude = true)]
    [VisitorGroupMetadata(Category = "Assembly Artifacts", Description = "Tells which SharePoint artifacts are used in the application. These numbers help to see the complexitiy of the application and the impact on the SharePoint farm.")]
    public class AssemblyArtefactsGroup : IVisitorGroup
    { }

    /// <summary>
    /// Number of SharePoint artefacts in a solution
    /// </summary>
    [System.ComponentModel.Category("Solution Artifacts")]
    [System.ComponentModel.Description("Tells which SharePoint artifacts are used in the application. These numbers help to see the complexitiy of the application and the impact on the SharePoint farm.")]
    [Obfuscation(Exclude = true)]
    [VisitorGroupMetadata(Category = "Number of Solution Artifacts", Description = "Tells which SharePoint artifacts are used in the application. These numbers help to see the complexitiy of the application and the impact on the SharePoint farm.")]
    public class SolutionArtefactsGroup : IVisitorGroup
    { }

    /// <summary>
    /// Number of SharePoint artefacts in a SharePoint feature
    /// </summary>
    [System.ComponentModel.Category("Feature Elements")]
    [System.ComponentModel.Description("Tells which SharePoint artifacts are used in the application. These numbers help to see the complexitiy of the application and the impact on the SharePoint farm.")]
    [Obfuscation(Exclude = true)]
    [VisitorGroupMetadata(Category = "Feature Elements", Description = "Tells which SharePoint artifacts are used in the application. These numbers help to see the complexitiy of the application and the impact on the SharePoint farm.")]
    public class FeatureElementsGroup : IVisitorGroup
    { }

    /// <summary>
    /// Artefacts deployed to the AppWeb by an App
    /// </summary>
    [Category("AppWeb Feature Elements")]
    [Description("Tells which artifacts are deployed to the AppWeb by an App.")]
    [Obfuscation(Exclude = true)]
    [VisitorGroupMetadata(Category = "AppWeb Feature Elements", Description = "Tells which artifacts are deployed to the AppWeb by an App.")]
    public class AppWebFeatureElementsGroup : IVisitorGroup
    { }

    /// <summary>
    /// Artefacts deployed to the HostWeb by an App
    /// </summary>
    [Category("HostWeb Feature Elements")]
    [Description("Tells which artifacts are deployed to the HostWeb by an App.")]
    [Obfuscation(Exclude = true)]
    [VisitorGroupMetadata(Category = "HostWeb Feature Elements", Description = "Tells which artifacts are deployed to the HostWeb by an App.")]
    public class HostWebFeatureElementsGroup : IVisitorGroup
    { }
}
