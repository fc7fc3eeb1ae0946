/*
 * Builds, through reflection, one instance of each type in a named assembly that implements
 * ICardFunction. Lookups walk the list in order, so MakeItFirst decides which instance is found
 * and enumerated first.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace VELREVEL.CardFunctions
{
    class CardVersionList
    {
        private readonly string assembly;
        private readonly List<ICardFunction> cardVersionList = new List<ICardFunction>();

        public CardVersionList(string assemblyName)
        {
            assembly = assemblyName;

            Load();
        }
        
        public IEnumerable<ICardFunction> CardFunctions
        {
            get { return cardVersionList; }
        }

        public ICardFunction GetAtVersion(Common.CardVersion ver)
        {
            foreach (var item in this.CardFunctions)
            {
                // First match wins; null when no instance reports that version.
                if (item.Version == ver)
                {
                    return item;
                }
            }
            return null;
        }

        public void MakeItFirst(Common.CardVersion ver)
        {
            var cf = GetAtVersion(ver);
            if (cf != null)
            {
                // Remove then Insert keeps a single entry; an absent version leaves the order
                // unchanged.
                cardVersionList.Remove(cf);
                cardVersionList.Insert(0, cf);
            }
        }

        private void Load()
        {
            // Assembly.Load throws if the name can't be resolved; each matching type is created
            // through its parameterless constructor.
            var ass = Assembly.Load(assembly);
            var interType = typeof(ICardFunction);
            foreach (var type in ass.GetTypes())
            {
                if (interType != type && interType.IsAssignableFrom(type))
                {
                    var obj = Activator.CreateInstance(type) as ICardFunction;
                    cardVersionList.Add(obj);
                }
            }
        }
    }
}
