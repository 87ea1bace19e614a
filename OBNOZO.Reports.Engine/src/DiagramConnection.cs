/*
 * Describes one edge in a dependency diagram by its source and target ids and a line thickness,
 * all fixed by the constructor.
 */
using System;
using OBNOZO.Sdk.Reports;
using System.Resources;
using System.Web.Script.Serialization;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Reports.Engine.DiagramGenerator;

namespace OBNOZO.Reports.Engine
{
    public class DiagramConnection
    {
        public DiagramConnection (string source, string target, int thickness)
        {
            this.source = source;
            this.target = target;
            // Thickness is stored as given, with no range check.
            this.thickness = thickness;
        }

        /// <summary>
        /// Connects the ids of two diagram nodes with a line of thickness 1.
        /// </summary>
        public DiagramConnection (DiagramNode source, DiagramNode target)
            : this(source.Id, target.Id, 1)
        {
        }

        private String source;
        public String Source
        {
            get { return this.source; }
        }

        private String target;
        public String Target
        {
            get { return this.target; }
        }

        private int thickness;
        public int Thickness
        {
            get { return this.thickness; }
        }

        /// <summary>
        /// The only field that can change after construction; it stays false unless a caller sets
        /// it.
        /// </summary>
        private bool isCircular;
        public bool IsCircular
        {
            get { return this.isCircular; }
            set { this.isCircular = value; }
        }
    }
}
