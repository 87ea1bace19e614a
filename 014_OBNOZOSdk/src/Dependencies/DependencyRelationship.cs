namespace OBNOZO.Sdk.Dependencies
{
    /// <summary>
    /// Represents types of relationship between two sub systems.
    /// </summary>
    public enum DependencyRelationship
    {
         /// <summary>
         /// The source entity contains the target entity.
        /// </summary>
        Contains = 0x0,

        /// <summary>
        /// The source entity references the target entity.
        /// </summary>
        References = 0x1,

         /// <summary>
         /// The source entity inherits from the target entity.
        /// </summary>
        Inherits = 0x2,

         /// <summary>
         /// The source entity may activate the target entity.
        /// </summary>
        Activates = 0x3,

        /// <summary>
        /// The source entity registers the target entity.
        /// </summary>
        Registers = 0x4,

        /// <summary>
        /// The source entity uses the target entity without knowing the specific type.
        /// </summary>
        Uses = 0x5
    }
}
