/*
 * Applies the rule settings to one visitor: the options, layered from the file down to the rule,
 * become the visitor's configuration, and the analyzer, group and rule comments its comments.
 * Configure tells whether the settings let the visitor run.
 */
using OBNOZO.Sdk;

internal sealed class VisitorConfigurator
{
    public IVisitor Visitor { get; set; }

    public VisitorMetadata Metadata { get; set; }

    public bool Configure(OBNOZOSettings settings)
    {
        var configuration = settings.BuildVisitorConfiguration(this.Metadata, this.Visitor);
        if (!configuration.GetEnabled())
        {
            return false;
        }
        this.Visitor.Configuration = configuration.GetOptions();
        this.Visitor.ConfigurationCommentAnalyzer = configuration.GetReference();
        this.Visitor.ConfigurationCommentVisitorGroup = configuration.GetDescription();
        this.Visitor.ConfigurationCommentVisitor = configuration.GetCategory();
        return true;
    }
}
