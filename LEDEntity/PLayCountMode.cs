/*
 * Play modes with aliases: PlayForever equals EndlessPlay, PlayCount equals PlayByCount.
 */
namespace LEDEntity
{
    public enum PLayCountMode
    {
        EndlessPlay = 0,
        PlayByCount = 1,
        Fail = 2,
        PlayForever = EndlessPlay,
        PlayCount = PlayByCount
    }
}
