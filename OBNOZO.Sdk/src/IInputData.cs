namespace OBNOZO.Sdk
{
    /// <summary>
    /// Represents a input data object that is used to analyse a SharePoint solution.
    /// The GUI tool is using this class to exchange data over the different input options.
    /// </summary>
    public interface IInputData
    {
        /// <summary>
        /// Absolute path to the single source file. This can be a WSP, directory, app, solution etc.
        /// </summary>
        /// <value>Source path for the solution under analysis</value>
        string FullSourcePath { get; set; }

        /// <summary>
        /// Absolute path to the folder containing all input data aka. solution, site collection
        /// directories to be analyzed.
        ///  </summary>
        string FullSourceFolder { get; set; }

        /// <summary>
        /// Absolute path to the folder that is search for any solution type. This path will be searched recursively.
        ///  </summary>
        string RootSearchFolder { get; set; }

        /// <summary>
        /// Kind of object the input holds, inferred from its file extension.
        /// </summary>
        ObjectType InferredType { get; }
    }
}
