namespace OBNOZO.Sdk
{
    /// <summary>
    /// The Loader is used to read the model from the input data.
    /// </summary>
    public interface IModelLoader
    {
        /// <summary>
        /// The execution order. Ascending order.
        /// 1000 and higher may overwrite 1-999
        /// </summary>
        int ExecutionOrder { get; }
    }
}
