using HtmlAgilityPack;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;
using System;
using System.Linq;

namespace OBNOZO.Rules.Apps.BestPractices
{
    [RuleMetadata(typeof(BestPracticesGroup),
      CheckId = "SPC058721",
      DisplayName = "Consider to reference external files without the scheme in web pages",
      Description = "The url to external files (.js, .css or images) should be used without the scheme (http, https). This prevents conflicts if the page is called either with http or https.",
      DefaultSeverity = Severity.Note,
      SharePointVersion = new string[] { "12", "14", "15", "16" },
      Message = "Consider to reference the external file '{0}' without the protocol '{1}' in file '{2}'. Use '{3}' instead. It helps to avoid issue with mixing 'http' and 'https'.",
      Resolution = "Remove the scheme (or protocol) from external references in script, link and img tags. See sample below. \r\n" +
                   "Bad coding sample: \r\n" +
                   "<code>... \r\n" +
                   "<!-- The following line will cause issue if the parent page is called with https --> \r\n" +
                   "<script src=\"http://ajax.googleapis.com/ajax/libs/jquery/1.4.2/jquery.js\"></script> \r\n" +
                   "... \r\n" +
                   "</code> \r\n" +
                   "Better coding sample: \r\n" +
                   "<code>... \r\n" +
                   "<!-- The following line loads the file with the same scheme that is used by the parent page --> \r\n" +
                   "<script src=\"//ajax.googleapis.com/ajax/libs/jquery/1.4.2/jquery.js\"></script> \r\n" +
                   "... \r\n" +
                   "</code>",
      Links = new string[]
        { "Blog Jane Doe: The Protocol-relative URL",
          "http://www.janedoe.example/2010/the-protocol-relative-url/" })]
    public class ReferenceExternalFilesWithoutProtocol : Rule<HTMLParsableFile>
    {
        public override void Visit(HTMLParsableFile target, NotificationCollection notifications)
        {
            HtmlNode htmlNode = target.GetAsHtmlNode().DocumentNode;
                        
            // The XPath selects script elements at any depth; only src is read, so inline scripts
            // with no src attribute are skipped by the attribute check below.
            CheckNodes(htmlNode, "//script", "src", target, notifications);
            CheckNodes(htmlNode, "//link", "href", target, notifications);
            CheckNodes(htmlNode, "//img", "src", target, notifications);
        }

        private void CheckNodes(HtmlNode htmlNode, string xpath, string attribute, HTMLParsableFile target, NotificationCollection notifications)
        {
            // HtmlAgilityPack's SelectNodes returns null rather than an empty collection when
            // nothing matches, hence the null check.
            HtmlNodeCollection scriptNodes = htmlNode.SelectNodes(xpath);
            if (scriptNodes != null)
            {
                foreach (HtmlNode node in scriptNodes)
                {
                    if (node.Attributes.Contains(attribute))
                    {
                        string val = node.Attributes[attribute].Value;
                        if (val.StartsWith("http://") || val.StartsWith("https://"))
                        {
                            string protocol = val.Substring(0, val.IndexOf(":"));
                            string proposal = val.Substring(val.IndexOf(":") + 1);

                            // The four values fill {0} to {3] in order: full attribute value,
                            // scheme, file name and proposed value; the string array binds
                            // directly as the params argument array.
                            var message = String.Format(this.MessageTemplate(),
                                new string[] { val, protocol, target.ReadableElementName, proposal });

                            // The summary's position fields are overwritten with the
                            // HtmlAgilityPack node's line and column, so the notification points
                            // at the offending tag.
                            var sum = target.GetSummary(true);
                            // set line number of external file reference in source code
                            sum.LineNumber = node.Line;
                            sum.LinePosition = node.LinePosition;
                            sum.SourceCodeLineNumber = node.Line;

                            Notify(target, message,
                                sum,
                                notifications,
                                target.GetSuppressMessageInfo());
                        }
                    }
                }
            }
        }
    }
}
