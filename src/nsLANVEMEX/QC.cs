/*
 * Holds shared static values for the indicators: SecRec supplies the vendor arguments that each
 * indicator's constructor passes to VendorLicense, and QC supplies formatting masks, lookup tables
 * and default periods. Energizer reads its three periods from here and Marshal its one.
 */
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;
namespace nsLANVEMEX
{
    internal static class SecRec
    {
        public static string vName = "SyroRix";
        public static string URL = "https://tradingsuite.example/contact";
        public static string eMail = "support@tradingsuite.example";
        public static string prodModule = "ObnoLor0";
        public static string ProdModuleTGTLIN = "LANVEMEXTgtLinV121";

    }
    internal static class QC
    {
        public static string sTimeMask = "yyyy/MM/dd....HH:mm:ss.fff";
        /// <summary>
        /// Numeric masks: dMsk shows one to four decimals, so 2 becomes 2.0 and 3.14159 becomes
        /// 3.1416, while dMsk0 rounds to a whole number.
        /// </summary>
        public static string dMsk = "#0.0###";
        public static string dMsk0 = "#0";
        public static string CR = "\n";
        public static string CM = ",";
        public static double cFloorKludge = 0.00000000001;
        public static int GeneralMaxLookBack = 256;
        public static string[] sDirVec = new string[] { "NONE", "UP  ", "DOWN" };
        public static int[] BrickTickVec = new int[] { 2, 4, 8, 16, 32, 64, 128 };
        public static int[,] LizardDefVec = new int[,] { { 1, 4 }, { 2, 6 }, { 4, 12 }, { 8, 24 }, { 16, 48 }, { 32, 96 } };
        public static int[,] NinzaDefVec = new int[,] { { 3, 1 }, { 4, 2 }, { 8, 4 }, { 16, 8 }, { 32, 16 }, { 64, 32 } };
        public static int[,] Sl_Pt_Vec = new int[,] { { 9, 22 }, { 11, 25 }, { 19, 41 }, {35,73}, { 67, 137 },{131,265},{ 259,521 } };
        public static double[] Line1LevelVec = new double[] { .35, .7, 1.2, 2.3, 4.6, 9.2, 18.4, 11.0, 40.0 };
        public static string NinzaBarIDstr = "ninZaRenko";
        /// <summary>
        /// These are mutable static fields read by property initializers, so a change affects only
        /// indicator instances constructed afterward.
        /// </summary>
        public static int
              Energizer_Period_E = 12,
              Energizer_Period_A = 60,
              Energizer_Period_D = 20,
              Yoda_Period_Fast = 21,
              Yoda_Period_Slow = 55,
              Yoda_Period_Smooth = 13,
              Trinity_Period = 35;
              public static int	
              Raptor_Period_LinReg = 30, 
              Raptor_Period_EMA2 = 2,
              Raptor_Period_EMA4 = 4,
              Raptor_Period_EMA7 = 7;

        public static int
    EMAslow_Period = 34,
    EMAfast_Period = 13;

    } //end class
}//end name space
