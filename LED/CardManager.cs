/*
 * Loads card limit records from a binary file once, when the manager is constructed, and answers
 * lookups over that in-memory list. Callers can fetch a record by position, filter records by the
 * colour types they support, or find a card's agent or wlp name by its number. Nothing here
 * reloads or changes the list after construction.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LEDTypes;
using System.Runtime.Serialization.Formatters.Binary;

namespace LED
{
    public class CardManager
    {
        /// <summary>
        /// Filled only by LoadCardLimitInfos, in the order the records appear in the file, which is
        /// the order GetAt indexes.
        /// </summary>
        private List<S_LimitCard> limitInfoList = new List<S_LimitCard>();
        public CardManager()
        {
            // The file is read during construction, so a missing or unreadable file makes the
            // constructor throw.
            LoadCardLimitInfos();
        }

        public S_LimitCard GetAt(int index)
        {
            return limitInfoList[index];
        }

        public List<S_LimitCard> GetCardList(ColorType[] clrType)
        {
            List<S_LimitCard> sublist = new List<S_LimitCard>();

            foreach (S_LimitCard sub in limitInfoList)
            {
                // The card stops being checked once it matches, so it is added at most once. With
                // {SingleColor, FullColor} and a card that supports both, it is added at
                // SingleColor and the loop ends. An empty array yields an empty list.
                bool added = false;
                for (int i = 0; i < clrType.Length && !added; i++)
                {
                    switch (clrType[i])
                    {
                        case ColorType.SingleColor:
                            {
                                if (sub.singleColor)
                                {
                                    sublist.Add(sub);
                                    added = true;
                                }
                                break;
                            }
                        case ColorType.DoubleColor:
                            {
                                if (sub.doubleColor)
                                {
                                    sublist.Add(sub);
                                    added = true;
                                }
                                break;
                            }
                        case ColorType.FullColor:
                            {
                                if (sub.fullColor)
                                {
                                    sublist.Add(sub);
                                    added = true;
                                }
                                break;
                            }
                        case ColorType.Gray256Color:
                            {
                                if (sub.gray256Color)
                                {
                                    sublist.Add(sub);
                                    added = true;
                                }
                                break;
                            }
                        default: break;
                    }
                }
            }
            return sublist;
        }

        public string GetCardAgentName(string cardNo)
        {
            // A linear search that returns the first card whose No equals cardNo. It returns null
            // when nothing matches, including when the list is empty.
            for (int i = 0; i < limitInfoList.Count; i++)
            {
                if (limitInfoList[i].No == cardNo)
                {
                    return limitInfoList[i].agentName;
                }
            }
            return null;

        }

        public string GetWlpCardName(string cardNo)
        {
            for (int i = 0; i < limitInfoList.Count; i++)
            {
                if (limitInfoList[i].No == cardNo)
                {
                    return limitInfoList[i].wlpName;
                }
            }
            return null;
        }

        private void LoadCardLimitInfos()
        {
            // Objects are deserialized back to back until the position reaches the stream length.
            // Each one must cast to S_LimitCard, or the load throws.
            FileStream stream = new FileStream(Application.StartupPath + @"\cfg.cpf", FileMode.Open, FileAccess.Read);
            BinaryFormatter format = new BinaryFormatter();
            //向limitInfoList添加卡限制信息
            for (; stream.Length != stream.Position; )
            {
                S_LimitCard item = new S_LimitCard();
                item = (S_LimitCard)format.Deserialize(stream);
                limitInfoList.Add(item);
            }
            stream.Close();
        }

    }
}
