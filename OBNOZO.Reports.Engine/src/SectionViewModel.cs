/*
 * Builds read-only display data for one report section from the section object and the report it
 * belongs to. The constructor derives the ID from the section's type name and stores the given
 * index. It then copies the title, description and the collapsed, highlighted and header flags
 * from the type's ReportSectionMetadataAttribute. SectionHeaderInfo and ColorMain are not stored
 * but are read through to the report view model on each access.
 */
using System;
using System.Linq;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Engine
{
    public class SectionViewModel : BaseViewModel, IReportSectionViewModel
    {
        private IReportViewModel reportViewModel;
        private string _sectionId;
        private string _sectionTitle;
        private string _sectionDescription;
        private int _sectionIndex;
        private bool _sectionIsCollapsed;
        private bool _sectionIsHighlighted;
        private bool _sectionIsHeader;

        public SectionViewModel(int index, IReportSection section, IReportViewModel report)
        {
            reportViewModel = report;
            // The ID is the hash code of the section's full type name, so all sections of one type
            // share an ID. A negative hash gives an ID that starts with a minus sign.
            setSectionID(section.GetType().FullName.GetHashCode().ToString());
            setSectionIndex(index);
            setSectionViewMetadata(section);
        }

        public string SectionID
        {
            get { return _sectionId; }
        }
        private void setSectionID(string value)
        {
            _sectionId = value;
        }

        public string Title
        {
            get { return _sectionTitle; }
        }
        private void setTitle(string value)
        {
            _sectionTitle = value;
        }

        public string Description
        {
            get { return _sectionDescription; }
        }
        private void setDescription(string value)
        {
            _sectionDescription = value;
        }

        public int Index
        {
            get { return _sectionIndex; }
        }
        private void setSectionIndex(int value)
        {
            _sectionIndex = value;
        }

        public bool IsCollapsed
        {
            get { return _sectionIsCollapsed; }
        }
        private void setIsCollapsed(bool value)
        {
            _sectionIsCollapsed = value;
        }

        public bool IsHighlighted
        {
            get { return _sectionIsHighlighted; }
        }
        private void setIsHighlighted(bool value)
        {
            _sectionIsHighlighted = value;
        }

        public bool IsSectionHeader
        {
            get { return _sectionIsHeader; }
        }
        private void setIsSectionHeader(bool value)
        {
            _sectionIsHeader = value;
        }

        public string SectionHeaderInfo
        {
            get { return reportViewModel.SectionHeaderInfo; }
        }

        private void setSectionViewMetadata(IReportSection section)
        {
            // Only attributes declared on the concrete type itself are read, because inherit is
            // false.
            object[] attributes = section.GetType().GetCustomAttributes(typeof(ReportSectionMetadataAttribute), false);

            // SingleOrDefault throws if the attribute appears more than once. When it is absent
            // nothing is set, which leaves Title and Description null and all three flags false.
            ReportSectionMetadataAttribute att = (ReportSectionMetadataAttribute)attributes.SingleOrDefault();

            if (att != null)
            {
                setTitle(att.DisplayName);
                setDescription(att.Description);
                setIsCollapsed(att.IsCollapsed);
                setIsHighlighted(att.IsHighlighted);
                setIsSectionHeader(att.IsSectionHeader);
            }
        }

        public string ColorMain
        {
            get { return this.reportViewModel.ColorMain; }
        }
    }
}
