/*
 * Holds a report's subsections and derives the detail templates their grids need, sharing one
 * template among grids whose detail properties have the same names in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBNOZO.Reports.Engine
{
    public class ReportView
    {
        private List<SubSectionWithTable> subsections;

        public List<SubSectionWithTable> SubSections
        {
            get { return subsections; }
            set { subsections = value; }
        }

        /// <summary>
        /// Rebuilt on each read, and reading it also stamps DetailTemplateID on every grid
        /// collected; the first grid with a given name supplies the template's titles.
        /// </summary>
        public List<DetailTemplates> DetailTemplates
        {
            get
            {
                List<DetailTemplates> templates = new List<DetailTemplates>();
                List<TableGrid> allGrids = new List<TableGrid>();
                //Existent tables
                allGrids.AddRange(
                    SubSections.Select(s => s.TableGrid).ToList());

                //Existent table details
                allGrids.AddRange(
                    GetFlatGridDetails(SubSections.Select(s => s.TableGrid).ToList())
                );

                foreach (TableGrid grid in allGrids)
                {
                    // Properties Title and Url give "CheckId : Title - Url"; this string is the
                    // key that decides template sharing.
                    string name = $"CheckId : {String.Join(" - ", grid.DetailProperties.Select(p => p.Name))}";
                    DetailTemplates d = templates.Where(e => e.Name == name).FirstOrDefault();
                    if (d == null)
                    {
                        d = new DetailTemplates(grid.DetailTitle, grid.DetailChildsTitle);
                        d.Name = name;
                        d.DetailProperties = grid.DetailProperties;
                        templates.Add(d);
                    }
                    grid.DetailTemplateID = d.ID;
                }
                return templates;
            }
        }

        /// <summary>
        /// Collects only tables one level down, from the rows of the given grids; tables nested
        /// inside those rows are not reached.
        /// </summary>
        private List<TableGrid> GetFlatGridDetails(List<TableGrid> grids)
        {
            List<TableGrid> result = new List<TableGrid>();
            foreach (TableGrid grid in grids)
            {
                result.AddRange(grid.Rows.Where(r => r.ChildTableGrid != null).Select(t => t.ChildTableGrid));
            }
            return result;
        }
    }
}
