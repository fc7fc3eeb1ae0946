/*
 * Works out which registered card function version a card answers to by trying them one at a time.
 * GetCardVersion resets the shared static fields and starts an asynchronous chain. CheckNext
 * subscribes to the current function's completion event and asks it to check the card.
 * CheckCardCompleted then either stops on success or calls CheckNext again. Because the
 * enumerator, flag and result list are static, only one probe can run at a time.
 */
using System;
using System.Collections.Generic;

using VELREVEL.Common;
using VELREVEL.Communication;

namespace VELREVEL.CardFunctions
{
    public class CardVersionHelper
    {
        /// <summary>
        /// Built once from this assembly's name; the order of its CardFunctions sets the probing
        /// order.
        /// </summary>
        static readonly CardVersionList versionList = new CardVersionList(typeof(CardVersionHelper).Assembly.GetName().Name);

        public static event Action<GetCardVersionArgs> GetVersionComplete; 

        public static void SetCommunication(CommunicationBase comm)
        {
            foreach (var cardFunction in versionList.CardFunctions)
                cardFunction.SetCommunication(comm);
        }

        public static ICardFunction GetAtVersion(CardVersion ver)
        {
            return versionList.GetAtVersion(ver);
        }

        /// <summary>
        /// Detaches the completion handler from every function before raising the event. The local
        /// copy stops a handler removed after the null check from causing a null reference.
        /// </summary>
        static void OnGetVersionComplete(GetCardVersionArgs args)
        {
            foreach (var cardFunction in versionList.CardFunctions)
                cardFunction.CheckCardCompleted -= CheckCardCompleted;
            var handler = GetVersionComplete;
            if (handler != null)
                handler(args);
        }

        static int cacheFj;
        static bool broadcast;
        static IEnumerator<ICardFunction> enumerator;
        static readonly List<CommResultArgPerVersion> infoList = new List<CommResultArgPerVersion>();
        public static void GetCardVersion(int fj, bool broadcastArg = false)
        {
            broadcast = broadcastArg;
            enumerator = versionList.CardFunctions.GetEnumerator();
            cacheFj = fj;
            CheckNext();
        }

        static void CheckNext()
        {
            // Null entries are skipped by recursing. When the enumerator is exhausted, the event
            // reports failure with version 0 and the per-version results collected so far.
            if (enumerator.MoveNext())
            {
                if (enumerator.Current != null)
                {
                    // The handler is subscribed before CheckCard so that a completion raised
                    // during that call is still caught.
                    enumerator.Current.CheckCardCompleted += CheckCardCompleted;
                    // In broadcast mode each version gets its own address from GetBroadcastFj;
                    // otherwise the fj given to GetCardVersion is reused for every version.
                    var fj = broadcast ? CommonCardFunctions.GetBroadcastFj(enumerator.Current.Version) : cacheFj;
                    // 每次检查版本前先将UDP端口复位
                    enumerator.Current.ChangeUdpPort();
                    enumerator.Current.CheckCard(fj);
                }
                else
                {
                    CheckNext();
                }
            }
            else
            {
                OnGetVersionComplete(new GetCardVersionArgs(false, 0, infoList));
                infoList.Clear();
            }
        }

        static void CheckCardCompleted(LedCommunicationResultArgs obj)
        {
            if (enumerator.Current != null)
            {
                enumerator.Current.CheckCardCompleted -= CheckCardCompleted;
                infoList.Add(new CommResultArgPerVersion(enumerator.Current.Version, obj));
                // On success the version goes to MakeItFirst and the chain stops; any other result
                // moves on to the next version.
                if (obj.Result == LedCommunicationResult.Success)
                {
                    versionList.MakeItFirst(enumerator.Current.Version);
                    OnGetVersionComplete(new GetCardVersionArgs(true, enumerator.Current.Version, null));
                    infoList.Clear();
                }
                else
                {
                    CheckNext();
                }
            }
        }
    }
}
