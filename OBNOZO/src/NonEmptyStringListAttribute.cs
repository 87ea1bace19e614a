/// <summary>
/// Validates a list of strings. A value that is not an IList&lt;string&gt;, including null, counts
/// as empty. An empty list adds one message loaded from EncodedStringLoader. Each item is then
/// passed to one shared FileNameValidationAttribute, which appends its own errors.
/// </summary>
internal sealed class NonEmptyStringListAttribute : OBNOZO.Engine.ArgumentValidation.ValidationAttribute
{
  private readonly FileNameValidationAttribute fileNameValidator = new FileNameValidationAttribute();
  
  public NonEmptyStringListAttribute()
  {
  }
  
  protected override void OnValidate(object target, object value, OBNOZO.Engine.ArgumentValidation.ValidationErrorCollection errors)
  {
    System.Collections.Generic.IList<string> items = value as System.Collections.Generic.IList<string> ?? 
      new System.Collections.Generic.List<string>();
    if (items.Count == 0)
    {
      errors.Add(EncodedStringLoader.DecryptString(2070533241));
    }
    foreach (string item in items)
    {
      fileNameValidator.ValidateValue(target, item, errors);
    }
  }
}
