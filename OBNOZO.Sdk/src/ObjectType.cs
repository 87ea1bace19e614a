/*
 * Kind of object an input is taken to hold, inferred from its file extension: e-mail messages
 * (.eml, .msg); anything else is Unknown.
 */
namespace OBNOZO.Sdk
{
    public enum ObjectType
    {
        Unknown,
        Email
    }
}
