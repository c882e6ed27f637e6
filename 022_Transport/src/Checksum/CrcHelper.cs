/*
 * Declares an empty internal class that has no members to call.
 */
namespace Checksum
{
    internal class CrcHelper
    {
    }
}
