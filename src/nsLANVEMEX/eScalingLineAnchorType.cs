/*
 * Anchor choices in nsLANVEMEX: None, then Level1 through Level3.
 */
namespace nsLANVEMEX
{
    public enum eScalingLineAnchorType { None, Level1, Level2, Level3 };
}
