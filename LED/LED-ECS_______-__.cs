/*
 * Declares one empty class in the LED namespace.
 */
namespace LED
{
    /// <summary>
    /// Has no members, so instances carry no state or behavior.
    /// </summary>
    class 需求文档
    {
    }
}
