/*
 * Declares ChangeName, which receives a caller-supplied string-to-string mapping function.
 */
using System;
using VELREVEL.Common;

namespace LEDEntity
{
    public interface IChangeName
    {
        void ChangeName(VELREVEL.Common.Func<string, string> getNameFunc);
    }
}
