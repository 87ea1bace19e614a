/*
 * The model of one stylesheet. Rules read it line by line; it is described, like a script file, by
 * the element it was found in, or by itself when loaded on its own.
 */
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Sdk.CSS
{
	/// <summary>
	/// A stylesheet (.css) of the project.
	/// </summary>
	public class CSSFile : InternalJSFile, IModel
	{
		public CSSFile(IChildItem parent, string sourceFilePath)
			: base(parent, sourceFilePath)
		{
		}
	}
}
