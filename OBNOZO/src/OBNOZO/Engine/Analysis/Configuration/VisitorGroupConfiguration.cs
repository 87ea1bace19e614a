/*
 * Holds the name of a rule group. Two instances are equal when their names match, ignoring case
 * under the invariant culture; a null name on the instance whose Equals is called throws.
 */
namespace OBNOZO.Engine.Analysis.Configuration
{
    #region

    using System;

    #endregion

    [Serializable]
    internal sealed class VisitorGroupConfiguration
    {
        private string name;

        public VisitorGroupConfiguration()
        {

        }

        internal string GetGroupName()
        {
            return this.name;
        }

        internal void SetGroupName(string name)
        {
            this.name = name;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is VisitorGroupConfiguration))
            {
                return false;
            }

            return this.GetGroupName().Equals(((VisitorGroupConfiguration)obj).GetGroupName(), StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
