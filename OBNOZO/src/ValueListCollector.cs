/*
 * Collects string values into the list that a configuration object's ValueListAttribute exposes,
 * up to the attribute's MaximumElements.
 */
using System.Collections.Generic;
using OBNOZO.Engine;

internal sealed class ValueListCollector
{
    private IList<string> m_values;
    private ValueListAttribute m_valuesAttribute;

    public ValueListCollector(object configuration)
    {
        m_valuesAttribute = ValueListAttribute.FindValueListAttribute(configuration);

        if (HasAttribute())
            m_values = ValueListAttribute.GetValueList(configuration);
    }


    public bool HasAttribute()
    {
        return m_valuesAttribute != null;
    }

    /// <summary>
    /// Call only when HasAttribute is true, because both fields stay null otherwise. A
    /// MaximumElements of 0 refuses every item, and the list counts as full once its count equals
    /// the maximum. The check and the add run under one lock on this instance.
    /// </summary>
    public bool TryAddItem(string value)
    {
        lock (this)
        {
            if (m_valuesAttribute.MaximumElements == 0 || m_values.Count == m_valuesAttribute.MaximumElements)
                return false;

            m_values.Add(value);
        }

        return true;
    }
}
