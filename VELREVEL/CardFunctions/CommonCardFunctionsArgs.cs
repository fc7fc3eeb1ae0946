/*
 * Event argument types for card reads and writes that first read the card's version. Each carries
 * the outcome of that version read: a success flag, an error message and the version. It also
 * carries a payload, which is one write result, a sequence of write results, one parsed read or a
 * sequence of parsed reads. All properties have private setters, so the constructor fixes every
 * value.
 */
using VELREVEL.Common;
using VELREVEL.Communication;

namespace VELREVEL.CardFunctions
{
    public class CommonWriteDataCompleteArgs : System.EventArgs
    {
        public bool ReadVersionResult { get; private set; }
        public CardVersion Version { get; private set; }
        public string ReadVersionErrorMsg { get; private set; }
        public LedCommunicationResultArgs WriteDataResult { get; private set; }
        /// <summary>
        /// In the parameter list the message comes before the version, unlike the property order,
        /// so check positional arguments when changing callers.
        /// </summary>
        public CommonWriteDataCompleteArgs(bool result, string msg, CardVersion ver, LedCommunicationResultArgs writeDataResult)
        {
            ReadVersionResult = result;
            ReadVersionErrorMsg = msg;
            Version = ver;
            WriteDataResult = writeDataResult;
        }
    }

    /// <summary>
    /// Group form of the write arguments, holding a sequence of CmdCommResult values instead of one
    /// result.
    /// </summary>
    public class CommonGroupWriteDataCompleteArgs : System.EventArgs
    {
        public bool ReadVersionResult { get; private set; }
        public CardVersion Version { get; private set; }
        public string ReadVersionErrorMsg { get; private set; }
        public System.Collections.Generic.IEnumerable<CmdCommResult> WriteDataResultList { get; private set; }
        public CommonGroupWriteDataCompleteArgs(bool result, string msg, CardVersion ver, System.Collections.Generic.IEnumerable<CmdCommResult> writeDataResultList)
        {
            ReadVersionResult = result;
            ReadVersionErrorMsg = msg;
            Version = ver;
            WriteDataResultList = writeDataResultList;
        }
    }

    /// <summary>
    /// Group form of the read arguments, holding a sequence of CmdParsedData values.
    /// </summary>
    public class CommonGroupReadDataCompleteArgs : System.EventArgs
    {
        public bool ReadVersionResult { get; private set; }
        public CardVersion Version { get; private set; }
        public string ReadVersionErrorMsg { get; private set; }
        public System.Collections.Generic.IEnumerable<CmdParsedData> Data { get; private set; }
        public CommonGroupReadDataCompleteArgs(bool result, string msg, CardVersion ver, System.Collections.Generic.IEnumerable<CmdParsedData> data)
        {
            ReadVersionResult = result;
            ReadVersionErrorMsg = msg;
            Version = ver;
            Data = data;
        }
    }

    /// <summary>
    /// Single-read form, whose Data holds one CmdParsedData value.
    /// </summary>
    public class CommonReadDataCompleteArgs : System.EventArgs
    {
        public bool ReadVersionResult { get; private set; }
        public CardVersion Version { get; private set; }
        public string ReadVersionErrorMsg { get; private set; }
        public CmdParsedData Data { get; private set; }
        public CommonReadDataCompleteArgs(bool result, string msg, CardVersion ver, CmdParsedData data)
        {
            ReadVersionResult = result;
            ReadVersionErrorMsg = msg;
            Version = ver;
            Data = data;
        }
    }
}
