/*
 * Collects SuppressedVisitor entries in a list that the constructor creates and no setter
 * replaces; entries are appended singly or in bulk, duplicates included.
 */
using System.Collections.Generic;

namespace OBNOZO.Sdk.Visitor
{
    public class SuppressMessageInfo
    {
        public SuppressMessageInfo()
        {
            this.SuppressedVisitors = new List<SuppressedVisitor>();
        }

        public void AddSuppressedVisitor(SuppressedVisitor visitor)
        {
            this.SuppressedVisitors.Add(visitor);
        }

        public List<SuppressedVisitor> SuppressedVisitors { get; }

        public void AddSuppressedVisitors(List<SuppressedVisitor> list)
        {
            this.SuppressedVisitors.AddRange(list);
        }
    }
}
