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
        Uses = 0x5,

        /// <summary>
        /// The source entity needs the target entity to work.
        /// </summary>
        Needs = 0x6,

        /// <summary>
        /// The source entity names the target entity statically, for example by its path.
        /// </summary>
        Static = 0x7,

        /// <summary>
        /// The source entity requires the target entity to be deployed.
        /// </summary>
        Requires = 0x8,

        /// <summary>
        /// The source entity references a class in the target entity.
        /// </summary>
        ReferenceToClass = 0x9,

        /// <summary>
        /// The source entity references its base class in the target entity.
        /// </summary>
        ReferenceToBaseClass = 0xA,

        /// <summary>
        /// The source entity uses the target entity as a template.
        /// </summary>
        UsesTemplate = 0xB,

        /// <summary>
        /// The source entity may use the target entity, which need not be present.
        /// </summary>
        Optional = 0xC,

        /// <summary>
        /// The source entity depends on the target entity.
        /// </summary>
        DependsOn = 0xD,

        /// <summary>
        /// The source entity activates the target entity under a condition.
        /// </summary>
        ConditionalActivation = 0xE
    }
}
