using System;

namespace QUATAZA
{
    /// <summary>
    /// Checks if ToolTip for various fields present in the ToolTip object is open or not.
    /// This check helps in establishing radio communication
    /// </summary>
    public static class IsToolTipActive
    {
        /// <summary>
        /// A plain static flag with no synchronisation.
        /// </summary>
        public static void Set(Boolean active)
        {
            value = active;
        }
        public static Boolean Get()
        {
            return value;
        }

        private static Boolean value = false; // Checks if a tooltip is displayed on the screen
    }
}
