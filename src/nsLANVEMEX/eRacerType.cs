/*
 * Four choices in nsLANVEMEX: Fast, Slow, Crawl and Custom.
 */
namespace nsLANVEMEX
{
    public enum eRacerType { Fast, Slow, Crawl, Custom };
}
