/*
 * A namespace that inventory files import but from which they use no type (the groups stand in
 * OBNOZO.Inventory). Declaring it lets those using directives resolve.
 */
namespace OBNOZO.Inventory.Groups { }
