/*
 * Three color bar choices in nsLANVEMEX: None, Indicator and Natural.
 */
namespace nsLANVEMEX
{
    public enum eColorBarsType { None, Indicator, Natural };
}
