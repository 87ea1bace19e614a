/*
 * Holds a boxed value-type value as the node of kind 12 in the ValueNode family. The constructor
 * and the setter both accept only null or a value type. ConvertFrom either copies fields into the
 * existing box, replaces the boxed value, or takes the source's boxed value.
 */
using System;

internal sealed class ObjectValue : ValueNode {
    private object m_value;

    public ObjectValue(object value) {
        // A string or any other class instance throws ArgumentException, while null is allowed.
        if (!(value == null || value is ValueType))
            throw new ArgumentException();
        
        m_value = value;
    }

    public object Value { 
        get { return m_value; } 
        set {
            if (!(value == null || value is ValueType))
                throw new ArgumentException();
            m_value = value;
        }
    }

    public override object BoxedValue() {
        return Value;
    }

    public override void BoxedValue(object value) {
        Value = value;
    }

    public override int Kind() {
        return 12;
    }

    public override ValueNode ConvertFrom(ValueNode other) {
        this.DeclaredType(other.DeclaredType());

        switch (other.Kind()) {
            case 12:
                if (this.Value != null) {
                    object originalInrow = ((ObjectValue)other).Value;
                    Type descendantType = this.Value.GetType();

                    // When the current value is a non-primitive, non-enum struct and the source is
                    // assignable to its type, every instance field is copied into the existing box
                    // by reflection. For example, a boxed struct with fields X and Y takes the
                    // source's X and Y. In every other case the value is replaced.
                    if (originalInrow != null && !descendantType.IsPrimitive && !descendantType.IsEnum && 
                        descendantType.IsAssignableFrom(originalInrow.GetType())) {
                        // Copy field values...
                        foreach (System.Reflection.FieldInfo field in descendantType.GetFields(
                            System.Reflection.BindingFlags.Instance |
                            System.Reflection.BindingFlags.Public | 
                            System.Reflection.BindingFlags.NonPublic | 
                            System.Reflection.BindingFlags.FlattenHierarchy | 
                            System.Reflection.BindingFlags.GetField | 
                            System.Reflection.BindingFlags.SetField)) { 
                                // FieldInfo.SetValue on a boxed struct writes into that box, so
                                // every holder of the same boxed reference sees the change.
                                field.SetValue(this.Value, field.GetValue(originalInrow));
                        }
                    } else {
                        this.Value = originalInrow;
                    }
                } else {
                    this.Value = ((ObjectValue)other).Value;
                }
                break;
            case 22:
                // The inner value still passes the setter's check, so a reference-type inner value
                // throws ArgumentException.
                this.Value = ((ValueWrapper)other).GetInnerValue();
                break;
            default:
                // Every other kind is taken through its boxed value instead of being rejected,
                // unlike the numeric nodes.
                this.Value = other.BoxedValue();
                break;
        }

        return this;
    }

    public override ValueNode Clone() {
        // The clone shares the same boxed object, so field copies that ConvertFrom makes on one node
        // are visible through the other.
        ObjectValue deepCopy = new ObjectValue(m_value);
        deepCopy.DeclaredType(DeclaredType());
        return deepCopy;
    }
}
