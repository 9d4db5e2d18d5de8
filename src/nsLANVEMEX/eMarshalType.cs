/*
 * Three choices in nsLANVEMEX: Judge, Referee and Custom.
 */
namespace nsLANVEMEX
{
    public enum eMarshalType { Judge, Referee, Custom };
}
