using System;

namespace SolreTec.Plinko.Data
{
    /// <summary>
    /// Дата сама ставки, а не конца игры
    /// </summary>
    public struct LastBetStatisticalData
    {
        /// <summary>
        /// This identifies the bet record.
        /// </summary>
        public Guid Guid;
        /// <summary>
        /// This is the time of the bet itself, not the time the game ended.
        /// </summary>
        public DateTime Time;
        public ELastBetDataType Type;
        public long Bet;
        public bool OnEnd;
        public long PayKf;
        public long Profit;
    }
}
