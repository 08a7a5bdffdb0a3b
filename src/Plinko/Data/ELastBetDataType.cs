/*
 * Tags the kind of entry held in LastBetStatisticalData.Type records.
 */
namespace SolreTec.Plinko.Data
{
    public enum ELastBetDataType
    {
        BET = 0,
        JP = 1,
        GLOBAL_JP = 2,
        FINAL = 3
    }
}
