/*
 * Binds one option attribute to one reflected property and writes command-line text into that
 * property on a target object. CreateOptionMap finds every property that carries an
 * OptionAttribute and keys a binding for it under the attribute's primary name. SetOptionValue
 * chooses how to convert the text: a list attribute splits it, a Nullable<T> property goes through
 * NullableConverter, and any other property is parsed as an enum or converted with
 * Convert.ChangeType. Arrays and booleans are written through their own public methods. Conversion
 * failures come back as false rather than as exceptions, and every write is made while holding
 * this binding's own lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

using OBNOZO.Engine;

/// <summary>
/// Models an option.
/// </summary>
internal sealed class OptionBinding
{
    /// <summary>
    /// Kept so its runtime type can be tested (list or array attribute) and so a list attribute's
    /// Separator can be read later.
    /// </summary>
    private readonly OptionAttribute attribute;
    private readonly PropertyInfo property;
    private bool required;
    private string helpText;
    private string shortName;
    private string longName;
    private string mutuallyExclusiveSet;
    private bool isSpecified;
    /// <summary>
    /// Each binding has its own lock, so writes are serialized only per binding; two bindings that
    /// target the same instance do not share a lock.
    /// </summary>
    private object syncRoot = new object();

    /// <summary>
    /// Initializes a new <see cref="OptionBinding"/> class.
    /// </summary>
    /// <param name="attribute">An option attribute instance.</param>
    /// <param name="property">A <see cref="T:System.Reflection.PropertyInfo"/>.</param>
    public OptionBinding(OptionAttribute attribute, PropertyInfo property)
    {
        // The attribute's values are copied once here, so the getters return what the attribute
        // held at construction.
        this.required = attribute.Required;
        this.helpText = attribute.HelpText;
        this.shortName = attribute.ShortName;
        this.longName = attribute.LongName;
        this.mutuallyExclusiveSet = attribute.MutuallyExclusiveSet;
        this.property = property;
        this.attribute = attribute;
    }

    /// <summary>
    /// Models a mapped option.
    /// </summary>
    /// <param name="instance">The target instance where options are going to be set.</param>
    /// <param name="settings">Application settings.</param>
    /// <returns>A <see cref="CommandLineOptions"/> collection.</returns>
    public static CommandLineOptions CreateOptionMap(object instance, CommandLineParserSettings settings)
    {
        // In each pair, Left is the property and Right is its OptionAttribute, as the constructor
        // call below relies on.
        var options = AttributeReflectionHelpers.GetPropertyAttributePairs<OptionAttribute>(instance);
        var mappedList = new CommandLineOptions(options.Count, settings);

        foreach (var pair in options)
        {
            mappedList[pair.GetRight().GetPrimaryName()] = new OptionBinding(pair.GetRight(), pair.GetLeft());
        }

        return mappedList;
    }

    /// <summary>
    /// Sets a string value.
    /// </summary>
    /// <param name="value">The value to be set.</param>
    /// <param name="instance">The target instance.</param>
    /// <returns>Returns false when conversion is not possible.</returns>
    public bool SetOptionValue(string value, object instance)
    {
        // Gets OptionListAttribute
        if (attribute is OptionListAttribute)
        {
            // The list attribute is checked first, so it takes precedence over the nullable and
            // plain paths whatever the property type is.
            return this.SetListValue(value, instance);
        }

        // Gets nullable value
        if (AttributeReflectionHelpers.IsNullableType(property.PropertyType))
        {
            // Nullable<T> needs its own path because Convert.ChangeType cannot convert to a
            // Nullable<T> type.
            return this.SetNullableValue(value, instance);
        }

        // Gets normal value
        return this.SetPlainValue(value, instance);
    }

    /// <summary>
    /// Sets an enumerable value.
    /// </summary>
    /// <param name="values">The value to be set.</param>
    /// <param name="instance">The target instance.</param>
    /// <returns>Returns false when conversion is not possible.</returns>
    public bool SetSequenceValue(IList<string> values, object instance)
    {
        // Only meaningful for array properties; for an int[] property the element type is int.
        var t = property.PropertyType.GetElementType();
        var arr = Array.CreateInstance(t, values.Count);
        // With an empty list the loop never runs, so the property is left unchanged and true is
        // returned.
        for (var i = 0; i < arr.Length; i++)
        {
            try
            {
                lock (this.syncRoot)
                {
                    // The property is reassigned on every pass. For an int[] with values "1", "x",
                    // "3", the property holds [1,0,0] when "x" fails and false is returned.
                    arr.SetValue(Convert.ChangeType(values[i], t, CultureInfo.InvariantCulture), i);
                    property.SetValue(instance, arr, null);
                }
            }
            catch (FormatException)
            {
                // FormatException and OverflowException are caught here; any other conversion
                // exception leaves the method.
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Sets a value of the property's own type.
    /// </summary>
    /// <param name="value">The value to be set.</param>
    /// <param name="instance">The target instance.</param>
    /// <returns>Returns false when conversion is not possible.</returns>
    private bool SetPlainValue(string value, object instance)
    {
        try
        {
            if (property.PropertyType.IsEnum)
            {
                lock (this.syncRoot)
                {
                    // Matching is case-insensitive, so "debug" parses as Debug; an unknown name
                    // throws ArgumentException, which is returned as false.
                    property.SetValue(instance, Enum.Parse(property.PropertyType, value, true), null);
                }
            }
            else
            {
                lock (this.syncRoot)
                {
                    // The invariant culture makes "1.5" parse with a dot on any machine. Text too
                    // large for the type, such as "9999999999" for an int, throws
                    // OverflowException, which is returned as false.
                    property.SetValue(instance, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture), null);
                }
            }
        }
        catch (InvalidCastException)
        {
            return false;
        }
        catch (FormatException)
        {
            return false;
        }
        catch (ArgumentException)
        {
            return false;
        }
        catch (OverflowException)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Sets a <see cref="Nullable"/> value.
    /// </summary>
    /// <param name="value">The value to be set.</param>
    /// <param name="instance">The target instance.</param>
    /// <returns>Returns false when conversion is not possible.</returns>
    private bool SetNullableValue(string value, object instance)
    {
        // Any exception raised by the converter is turned into false below.
        var propertyConverter = new NullableConverter(property.PropertyType);
        try
        {
            lock (this.syncRoot)
            {
                property.SetValue(instance, propertyConverter.ConvertFromString(null, CultureInfo.InvariantCulture, value), null);
            }
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Sets a <see cref="Boolean"/> value.
    /// </summary>
    /// <param name="value">The value to be set.</param>
    /// <param name="instance">The target instance.</param>
    /// <returns>Returns false when conversion is not possible.</returns>
    public bool SetBooleanValue(bool value, object instance)
    {
        lock (this.syncRoot)
        {
            // No conversion takes place, so this always reports success.
            property.SetValue(instance, value, null);
            return true;
        }
    }

    /// <summary>
    /// Sets a list value split by the option's separator.
    /// </summary>
    /// <param name="value">The value to be set.</param>
    /// <param name="instance">The target instance.</param>
    /// <returns>Returns false when conversion is not possible.</returns>
    private bool SetListValue(string value, object instance)
    {
        lock (this.syncRoot)
        {
            // A fresh list is assigned and then read back, so each call replaces earlier values
            // instead of appending to them.
            property.SetValue(instance, new List<string>(), null);

            var propertyValue = (IList<string>)property.GetValue(instance, null);

            // Empty parts are kept: with a ',' separator, "a,,b" adds "a", "", "b".
            var parts = value.Split(((OptionListAttribute)this.attribute).Separator);

            for (var i = 0; i < parts.Length; i++)
            {
                propertyValue.Add(parts[i]);
            }

            return true;
        }
    }

    public string GetShortName()
    {
        return shortName;
    }

    public string GetLongName()
    {
        return longName;
    }

    public string GetMutuallyExclusiveSet()
    {
        return mutuallyExclusiveSet;
    }

    public bool IsRequired()
    {
        return required;
    }

    public string GetHelpText()
    {
        return helpText;
    }

    public bool IsBoolean()
    {
        return property.PropertyType == typeof(bool);
    }

    public bool IsArray()
    {
        return property.PropertyType.IsArray;
    }

    public bool IsOptionArrayAttribute()
    {
        return this.attribute is OptionArrayAttribute;
    }

    public bool IsSpecified()
    {
        return isSpecified;
    }

    public void MarkSpecified(bool specified)
    {
        // This flag changes only through this method; nothing else in the class sets it.
        isSpecified = specified;
    }

    public bool HasBothNames()
    {
        // True only when both names are non-null.
        return shortName != null && longName != null;
    }
}
