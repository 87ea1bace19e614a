/*
 * Holds one control-flow-graph instruction and matches it against another instance whose set
 * fields act as filters, with zero or null values in the other instance ignored.
 */
using System;
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    /// <summary>
    /// Details of instruction in the Control Flow Graph
    /// </summary>
    public class SimpleCfgInstruction : IEquatable<SimpleCfgInstruction>
    {
        /// <summary>
        /// Every property carries XmlIgnore, so XmlSerializer writes none of them.
        /// </summary>
        [XmlIgnore]
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }

        [XmlIgnore]
        /// <summary>
        /// Node type
        /// </summary>
        public string NodeType { get; set; }

        [XmlIgnore]
        /// <summary>
        /// Start point in source code (Count of charactor from the start of SourceFile)
        /// </summary>
        public int Start { get; set; }

        [XmlIgnore]
        /// <summary>
        /// End point in source code (Count of charactor from the start of SourceFile)
        /// </summary>
        public int End { get; set; }
        
        [XmlIgnore]
        public bool? IsCodeLine { get; set; }

        [XmlIgnore]
        public string RelatedToken { get; set; }




        public SimpleCfgInstruction()
        {
            // RelatedToken starts empty rather than null.
            this.RelatedToken = string.Empty;
        }

        public virtual bool Equals(SimpleCfgInstruction other)
        {
            // Types must match exactly, and NodeType and RelatedToken are never compared; for
            // example, other with Id 0, Start 12 and End 0 matches any same-type instance whose
            // Start is 12.
            bool aRes = other.GetType() == this.GetType();

            if ((other.Id > 0))
            {
                aRes &= (other.Id == this.Id);
            }
            if ((other.Start != 0))
            {
                aRes &= (other.Start == this.Start);
            }
            if ((other.End != 0))
            {
                aRes &= (other.End == this.End);
            }
            // When both flags are set, the match holds only if they are equal; a null on either
            // side skips this check.
            if ((other.IsCodeLine.HasValue))
            {
                if ((this.IsCodeLine.HasValue))
                {
                    aRes &= (other.IsCodeLine.Value == this.IsCodeLine.Value);
                }
            }
            return aRes;
        }
    }
}
