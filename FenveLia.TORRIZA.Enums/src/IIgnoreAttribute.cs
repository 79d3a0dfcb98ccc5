/*
 * Declares an empty marker interface with nothing to implement.
 */
namespace FenveLia.TORRIZA.Enums
{
    public interface IIgnoreAttribute
    {
    }
}
