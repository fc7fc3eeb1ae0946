/*
 * Lets LedProgram supply zone data: getParam refreshes param from the UI through UIParamToParam,
 * then returns it.
 */
using LEDTypes;

namespace LEDEntity
{
    partial class LedProgram:Interface_GenerateZoneData
    {
        public S_Program param;
        #region Interface_GenerateZoneData 成员

        public object getParam()
        {
            UIParamToParam();
            return param;
        }

        #endregion
    }
}
