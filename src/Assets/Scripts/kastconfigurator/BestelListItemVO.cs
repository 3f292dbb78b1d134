/*
 * Holds one order-list row: article number, unit price, counts and translated name and explanation
 * texts.
 */
using UnityEngine;

namespace kastconfigurator
{
    public class BestelListItemVO
    {
        public string id;
        public string naamListViewText;
        public string toelichtingText;
        public string prijsText;
        public float prijs;
        public string artikelnummer;
        public int aantal;
        public int aantalInSet;
    }
}
