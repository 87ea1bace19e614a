/// <summary>
/// Checks a file-name argument: null passes, a non-string value throws InvalidOperationException,
/// and a string rejected by DirectoryHelper.IsValidFileName adds an error carrying that name.
/// </summary>
internal sealed class FileNameValidationAttribute : OBNOZO.Engine.ArgumentValidation.ValidationAttribute
{
	public FileNameValidationAttribute()
	{
	}
	protected override void OnValidate(object target, object value, OBNOZO.Engine.ArgumentValidation.ValidationErrorCollection errors)
	{
		if (value == null)
		{
			return;
		}
		string fileName = value as string;
		if (fileName == null)
		{
			throw new System.InvalidOperationException(EncodedStringLoader.DecryptString(2070533886));
		}
		if (!DirectoryHelper.IsValidFileName(fileName))
		{
			errors.Add(EncodedStringLoader.DecryptString(2070534040), new object[]{
				fileName
			});
		}
	}
}
