/*
 * Declares an empty internal class with no members or behaviour.
 */
namespace SelriVel.Migration.EmlToPstConverter
{
    class EMLOperations
    {

    }
}
