namespace priromex.ScreenParts
{
    public class GlobalVariables
    {
        /// <summary>
        /// Static fields shared process-wide with no locking; the int fields start at zero until
        /// assigned.
        /// </summary>
        public static int SP_TIMERDELAY;
        public static int SP_CAPTURECOUNT;
        public static int SP_SIZEX;
        public static int SP_SIZEY;
        public static int SP_LOCATIONX;
        public static int SP_LOCATIONY;
        public static bool SP_REQUIRERESTART = false;
        /// <summary>
        /// Starts true, while SP_REQUIRERESTART starts false.
        /// </summary>
        public static bool SP_RESTARTED = true;
    }
}
