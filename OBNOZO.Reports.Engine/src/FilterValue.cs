/*
 * One selectable value of a report filter: the name shown and the id the page filters by.
 */
namespace OBNOZO.Reports.Engine
{
    public class FilterValue
    {
        public string Name { get; set; }

        public int Value { get; set; }
    }
}
