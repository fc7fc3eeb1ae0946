/*
 * Pairs a LedCmdFlag command with the LedCommunicationResultArgs describing its communication
 * outcome, both fixed after construction.
 */
using VELREVEL.Cmd;
using VELREVEL.Common;

namespace VELREVEL.CardFunctions
{
    public class CmdCommResult
    {
        public LedCmdFlag Cmd { get; private set; }
        public LedCommunicationResultArgs CommResult { get; private set; }

        /// <summary>
        /// Stores both arguments as given, with no null checks.
        /// </summary>
        public CmdCommResult(LedCmdFlag cmd, LedCommunicationResultArgs result)
        {
            this.Cmd = cmd;
            this.CommResult = result;
        }
    }
}
