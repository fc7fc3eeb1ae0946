/*
 * Holds a LedCmdFlag command, its communication result and a parsed payload, all set only by the
 * constructor.
 */
using VELREVEL.Cmd;
using VELREVEL.Common;

namespace VELREVEL.CardFunctions
{
    public class CmdParsedData
    {
        public LedCmdFlag Cmd { get; private set; }
        public LedCommunicationResultArgs CommResult { get; private set; }
        /// <summary>
        /// Typed as object, so readers must cast it to the expected type; null is accepted
        /// unchecked.
        /// </summary>
        public object ParsedData { get; private set; }

        public CmdParsedData(LedCmdFlag cmd, LedCommunicationResultArgs commResult, object parsedData)
        {
            this.Cmd = cmd;
            this.CommResult = commResult;
            this.ParsedData = parsedData;
        }
    }
}
