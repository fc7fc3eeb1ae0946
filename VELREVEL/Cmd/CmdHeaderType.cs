/*
 * Chooses which four-byte signature CmdHeader writes at a frame's start.
 */
namespace VELREVEL.Cmd
{
    internal enum CmdHeaderType
    {
        Header11,
        Header10,
        Header
    }
}
