/*
 * Seven brick size choices in nsLANVEMEX, named b2 through b128.
 */
namespace nsLANVEMEX
{
    public enum eBrickSizeType { b2, b4, b8, b16, b32, b64, b128 };
}
