using System;

namespace QUATAZA
{
    /// <summary>
    /// Keeps track of the programming progress. Used to establish radio connection between the programmer and a gemini unit
    /// </summary>
    public static class ProgrammingStatus
    {
        /// <summary>
        /// Plain static flags with no locking. Readers on another thread may see stale values.
        /// </summary>
        public static void SetProgrammingStatus(Boolean isDone)
        {
            IsDone = isDone;
        }
        public static Boolean GetProgrammingStatus()
        {
            return IsDone;
        }
        public static void SetHasStarted(Boolean hasStarted)
        {
            HasStarted = hasStarted;
        }
        public static Boolean GetHasStarted()
        {
            return HasStarted;
        }

        private static Boolean IsDone; // Checks if the gemini has received the new device configuration data from the programmer
        private static Boolean HasStarted; // Checks if the gemini is connected to the programmer
    }
}
