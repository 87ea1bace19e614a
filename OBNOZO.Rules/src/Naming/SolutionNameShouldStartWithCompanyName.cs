/*
 * Warns when a solution's name begins with none of the company names configured for this rule.
 * Visit gets the list through GetAllowedCompanyNames and tests the solution name against each
 * entry. When nothing matches, it builds the message from the solution name and the names joined
 * by commas, then notifies against the solution.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;
using System.Diagnostics.CodeAnalysis;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Rules.Naming
{
    /// <summary>
    /// Checks whether the name of the solution starts
    /// with one of the allowed company names.
    /// </summary>
    [RuleMetadata(typeof(NamingGroup), CheckId = "SPC080103"
        , DisplayName = "Solution name should start with company name"
        , Description = "The solution name should start with company name to follow the rule '" + "CompanyName.ApplicationName.ComponentName.wsp" + "'."
        , DefaultSeverity = Severity.Warning, Message = "Add company name to the name of solution '{0}'. Allowed company names are: {1}"
        , Resolution = "The name of the solution file should start with the company name."
        , Remarks = "The list of allowed company names could be stored in the spruleset file as a configuration parameter for this rule."
        , ConfigValues = new string[] { "AllowedCompanyNames", "List of semikolon separated company names which are checked by this rule, e.g 'Company1;SubCompany1'." }
        , SharePointVersion = new[] { "12", "14", "15", "16" }
        )]
    public class SolutionNameShouldStartWithCompanyName : Rule<SolutionDefinition>
    {
        #region IVisitor Members

        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            bool allowedCompanyNameFound = false;
            string[] allowedCompanyNames = GetAllowedCompanyNames();

            // With no configured names there is nothing to compare against, so the rule reports
            // nothing rather than flagging every solution.
            if (allowedCompanyNames.Length==0)
            {
                return;
            }

            foreach (var allowedCompanyName in allowedCompanyNames)
            {
                // StartsWith(string) compares with the current culture and is case-sensitive, so
                // 'alpha.App' does not match 'Alpha'. The loop goes on after a match, which only
                // sets the flag again.
                if (solution.Name.StartsWith(allowedCompanyName))
                {
                    allowedCompanyNameFound = true;
                }
            }

            if (!allowedCompanyNameFound)
            {
                // For a solution 'Gamma.App' with the setting 'Alpha;Beta', the second argument
                // becomes 'Alpha, Beta'.
                var message = string.Format(this.MessageTemplate(), solution.Name, string.Join(", ", allowedCompanyNames));
                base.Notify(solution, message, notifications, solution.GetSuppressMessageInfo());
            }
        }

        // Returns an empty array when the key is missing or its value is null or empty. Visit
        // relies on that to skip the rule.
        private string[] GetAllowedCompanyNames()
        {
            if (Configuration.ContainsKey("AllowedCompanyNames"))
            {
                var companyNames = Configuration["AllowedCompanyNames"];
                if (!string.IsNullOrEmpty(companyNames))
                {
                    // RemoveEmptyEntries turns 'Alpha;;Beta;' into two names. Entries are used as
                    // written, so a space after a semicolon becomes part of that prefix.
                    return companyNames.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
            return new string[0];
        }

        #endregion
    }
}
