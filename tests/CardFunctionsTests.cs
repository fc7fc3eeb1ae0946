/*
 * Start one CardSim card in a temporary folder for the whole fixture and point a loopback
 * UdpCommunication at it, which also becomes CardVersionHelper's channel. Each test then starts a
 * card command and blocks in Wait until that command's completion event delivers its arguments.
 * SetUp puts the card back to answering as V6 before each test, because some tests silence it or
 * change its version. Handlers on the static completion events remove themselves on their first
 * call, so a later test never receives an earlier test's result. The fixture is NonParallelizable
 * because every test shares the one card, channel and static events.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using LEDTools;
using NUnit.Framework;
using VELREVEL.CardFunctions;
using VELREVEL.CmdV6;
using VELREVEL.Common;
using VELREVEL.Communication;

namespace LED.Tests
{
    /// <summary>
    /// Card commands through the card functions, over UDP on loopback, answered by the card
    /// stand-in CardSim (a V6 card) that the fixture starts.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class CardFunctionsTests
    {
        /// <summary>
        /// The card is built with this value and every command below is sent with it, so the card
        /// takes each command as its own.
        /// </summary>
        private const int Fj = 1;
        private CardSim.Card card;
        private string cardDir;
        private UdpCommunication comm;

        [OneTimeSetUp]
        public void StartCard()
        {
            // Each message key resolves to itself, so asserts such as the timeout check match
            // fixed key text.
            Tools.GetMsgFunc = key => key;
            // The "N" format gives 32 hex digits with no dashes, so each run gets its own folder;
            // StopCard deletes it.
            cardDir = Path.Combine(Path.GetTempPath(), "CardSimTests" + Guid.NewGuid().ToString("N"));
            card = new CardSim.Card(int.Parse(ConfigurationManager.AppSettings["CardPortV6"]), cardDir, Fj, Console.Out) { Version = "V6" };
            card.Start();

            comm = new UdpCommunication();
            string error;
            // If the bind fails, the assert message carries Bind's error text.
            Assert.IsTrue(comm.Bind("127.0.0.1", out error, 0), error);
            // Commands go to the configured DefaultCardIp on the port the card listens on.
            comm.RemoteEP = new IPEndPoint(IPAddress.Parse(ConfigurationManager.AppSettings["DefaultCardIp"]), card.Port);
            // Version queries made through CardVersionHelper go over this channel.
            CardVersionHelper.SetCommunication(comm);
        }

        [OneTimeTearDown]
        public void StopCard()
        {
            card.Stop();
            // Deletes recursively, including the files the card wrote during the tests, such as
            // program_V5.dat and firmware_V6.bin.
            Directory.Delete(cardDir, true);
        }

        [SetUp]
        public void CardAnswers()
        {
            // NoAnswerEndsInTimeOut silences the card and other tests change its version, so each
            // test starts from an answering V6 card.
            card.Silent = false;
            card.Version = "V6";
        }

        /// <summary>
        /// Hands start a callback that stores its argument and signals the event; the callback may
        /// run on another thread. The test fails with "no completion" after 15 seconds without a
        /// call.
        /// </summary>
        private static T Wait<T>(Action<Action<T>> start) where T : class
        {
            T result = null;
            var done = new ManualResetEvent(false);
            start(r => { result = r; done.Set(); });
            Assert.IsTrue(done.WaitOne(15000), "no completion");
            return result;
        }

        [Test]
        public void CheckCardFindsTheCardVersion()
        {
            var args = Wait<GetCardVersionArgs>(done =>
            {
                // The handler is declared as null first, so the lambda can name itself when it
                // unsubscribes.
                Action<GetCardVersionArgs> handler = null;
                handler = a => { CardVersionHelper.GetVersionComplete -= handler; done(a); };
                CardVersionHelper.GetVersionComplete += handler;
                CardVersionHelper.GetCardVersion(Fj);
            });
            Assert.IsTrue(args.Result);
            Assert.AreEqual(CardVersion.V6, args.Version);
        }

        [Test]
        public void SendProgramDeliversTheSameBytes()
        {
            // CardFunctions speaks App.config's CardVersion (V5); the card answers both.
            card.Version = null;
            var cf = new CardFunctions();
            cf.SetCommunication(comm);
            // 768 bytes, each i*7 truncated to a byte; for example, i = 40 gives 280, stored as
            // 24. The test expects them to go out in 3 packages.
            var data = Enumerable.Range(0, 3 * 256).Select(i => (byte)(i * 7)).ToArray();
            int packagesSent = 0;
            // Keeps the last package count reported; the test expects 3 once the send completes.
            cf.PackageSendFinished += n => packagesSent = n;
            var result = Wait<LedCommunicationResultArgs>(done =>
            {
                cf.SendProgramCompleted += done;
                cf.SendProgram(Fj, data);
            });
            Assert.AreEqual(LedCommunicationResult.Success, result.Result);
            Assert.AreEqual(3, packagesSent);
            CollectionAssert.AreEqual(data, File.ReadAllBytes(Path.Combine(cardDir, "program_V5.dat")));
        }

        /// <summary>A V6 card's firmware update (the card functions CardFunctions forwards to for a
        /// V6 card) numbers its packages from 0, and a last package shorter than PackageSize ends
        /// the image, as it does a program.</summary>
        [Test]
        public void V6FirmwareArrivesWholeAndAProgramEndsInAShortPackage()
        {
            // GetCF6 gives the card functions for a V6 card, which are driven directly here.
            var cf6 = new CardFunctions().GetCF6();
            cf6.SetCommunication(comm);
            var data = Enumerable.Range(0, 700).Select(i => (byte)(i * 13)).ToArray();
            var update = Wait<LedCommunicationResultArgs>(done =>
            {
                cf6.UpdateCompleted += done;
                cf6.Update(Fj, data);
            });
            Assert.AreEqual(LedCommunicationResult.Success, update.Result);
            CollectionAssert.AreEqual(data, File.ReadAllBytes(Path.Combine(cardDir, "firmware_V6.bin")));
            // The same data then goes out as a program on the same cf6; only
            // SendProgramCompleted's subscription matters for this wait.
            var program = Wait<LedCommunicationResultArgs>(done =>
            {
                cf6.SendProgramCompleted += done;
                cf6.SendProgram(Fj, data);
            });
            Assert.AreEqual(LedCommunicationResult.Success, program.Result);
        }

        [Test]
        public void AdjustTimeIsAnsweredByTheCard()
        {
            var args = Wait<CommonWriteDataCompleteArgs>(done =>
            {
                Action<CommonWriteDataCompleteArgs> handler = null;
                handler = a => { CommonCardFunctions.CommonAdjustTimeComplete -= handler; done(a); };
                CommonCardFunctions.CommonAdjustTimeComplete += handler;
                // The lambda ignores the version it receives and always builds V6 time data for a
                // fixed moment.
                CommonCardFunctions.CommonAdjustTime(Fj, ver => CmdHelperV6.GetAdjustTimeData(new DateTime(2024, 5, 6, 7, 8, 9)));
            });
            // The card's version is read before the data is written; a failure there shows in
            // ReadVersionResult and its message.
            Assert.IsTrue(args.ReadVersionResult, args.ReadVersionErrorMsg);
            Assert.AreEqual(LedCommunicationResult.Success, args.WriteDataResult.Result);
        }

        [Test]
        public void TimingPowerWrittenIsReadBack()
        {
            var on = new DateTime(2024, 1, 1, 6, 30, 0);
            var off = new DateTime(2024, 1, 1, 22, 15, 0);
            var write = Wait<CommonWriteDataCompleteArgs>(done =>
            {
                Action<CommonWriteDataCompleteArgs> handler = null;
                handler = a => { CommonCardFunctions.CommonTimingPowerComplete -= handler; done(a); };
                CommonCardFunctions.CommonTimingPowerComplete += handler;
                // Only the first flag is true, and the same on/off pair fills all four pairs; the
                // read-back check looks only at the first.
                CommonCardFunctions.CommonTimingPower(Fj, ver => CmdHelperV6.GetTimingPowerData(true, false, false, false, on, off, on, off, on, off, on, off));
            });
            Assert.AreEqual(LedCommunicationResult.Success, write.WriteDataResult.Result);

            var read = Wait<CommonReadDataCompleteArgs>(done =>
            {
                Action<CommonReadDataCompleteArgs> handler = null;
                handler = a => { CommonCardFunctions.CommonReadTimingPowerComplete -= handler; done(a); };
                CommonCardFunctions.CommonReadTimingPowerComplete += handler;
                CommonCardFunctions.CommonReadTimingPower(Fj);
            });
            // The parsed read is a TimingPowerV6; its first on/off hours and minutes must match
            // 6:30 and 22:15.
            var power = (TimingPowerV6)read.Data.ParsedData;
            Assert.AreEqual(new[] { 6, 30, 22, 15 }, new[] { power.On1Hour, power.On1Minute, power.Off1Hour, power.Off1Minute });
        }

        [Test]
        public void NoAnswerEndsInTimeOut()
        {
            // A silent card leaves the version read without a reply, so the result carries the
            // "V6:TimeOut" key.
            card.Silent = true;
            var args = Wait<CommonWriteDataCompleteArgs>(done =>
            {
                Action<CommonWriteDataCompleteArgs> handler = null;
                handler = a => { CommonCardFunctions.CommonLightOnComplete -= handler; done(a); };
                CommonCardFunctions.CommonLightOnComplete += handler;
                CommonCardFunctions.CommonLightOn(Fj);
            });
            Assert.IsFalse(args.ReadVersionResult);
            StringAssert.Contains("V6:TimeOut", args.ReadVersionErrorMsg);
        }

        [Test]
        public void V5FactoryRecoveryOverTheUdpChannelSucceeds()
        {
            card.Version = "V5";
            // A separate channel class with its own socket to the card's port; this local comm
            // hides the fixture's field.
            var comm = new Melrivex.Led.Communication.UdpSocketCommunication("127.0.0.1", card.Port);
            // CommunicationOver's flag is boxed into Wait's object result; as int? yields null if
            // the flag is not an int, and the assert then fails.
            int? over = Wait<object>(done => { comm.CommunicationOver += flag => done(flag); comm.recoverIniParam(); }) as int?;
            Assert.AreEqual(0x1001, over);
        }
    }
}
