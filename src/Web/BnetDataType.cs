/*
 * Classifies an integer data-type code as analog or pulse. Analog codes are 0 through 9 and pulse
 * codes are 16 and 17; each check returns true on the first rule that matches and false otherwise.
 */
namespace Emu4RemoteMonitor.Web
{
    public static class BnetDataType
    {
        public static bool IsAnalogDataType(int dataType)
        {
            bool ret = false;

            // The do/while(false) block runs once and uses break as an early exit to the single
            // return.
            do
            {
                if (dataType == Analog.NoCnv)
                {
                    ret = true;
                    break;
                }

                // Together with NoCnv this accepts 0 through 9, so 10 to 15 are neither analog nor
                // pulse.
                if ((dataType >= Analog.Type1) && (dataType <= Analog.Type9))
                {
                    ret = true;
                    break;
                }
            } while (false);

            return ret;
        }

        public static bool IsPulseDataType(int dataType)
        {
            bool ret = false;

            do
            {
                if (dataType == Pulse.NoCnv)
                {
                    ret = true;
                    break;
                }

                if (dataType == Pulse.Type1)
                {
                    ret = true;
                    break;
                }
            } while (false);

            return ret;
        }

        public static class Analog
        {
            public static int NoCnv = 0;
            public static int Type1 = 1;
            public static int Type2 = 2;
            public static int Type3 = 3;
            public static int Type4 = 4;
            public static int Type5 = 5;
            public static int Type6 = 6;
            public static int Type7 = 7;
            public static int Type8 = 8;
            public static int Type9 = 9;
        }

        public static class Pulse
        {
            /// <summary>
            /// Pulse codes start at 16, so no value counts as both analog and pulse.
            /// </summary>
            public static int NoCnv = 16;
            public static int Type1 = 17;
        }
    }
}
