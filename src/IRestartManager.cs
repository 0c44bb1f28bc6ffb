namespace BravaRex.Common
{
    /// <summary>
    /// Handles registering the application to start again after a reboot, and removing that
    /// registration.
    /// </summary>
    public interface IRestartManager
    {
        /// <summary>
        /// Checks to see if the system is in a restart pending state and cleans up if it is. 
        /// </summary>
        void CleanupRebootIfNecessary();
        /// <summary>
        /// Sets the registry so the application will restart on a reboot, and cleans the
        /// registry of any registrations it created when this or another process is called.
        /// </summary>
        void CleanupReboot();

        /// <summary>
        /// Checks the RebootInProgress bool (I know a state machine would be better) and then
        /// sets the registry key to start the calling application on reboot if 
        /// it is not already pending, and RebootInProgress is false
        /// </summary>
        void StartOnReboot(bool restartRequiredApply);

    }
}
