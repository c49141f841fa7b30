/*
 * Holds three public fields, an int, a string and a DateTime, with no behaviour.
 */
using System;

namespace MilkLivePDAClient {
    public class suitableFile
    {
        public int zaznamu;
        public string cesta;
        public DateTime vytvoren;
    }
}
