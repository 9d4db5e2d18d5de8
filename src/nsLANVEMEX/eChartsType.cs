/*
 * Nine chart type choices: c2 through c128, c180 and cDaily.
 */
namespace nsLANVEMEX
{
    public enum eChartsType { c2, c4, c8, c16, c32, c64, c128, c180, cDaily };
}
