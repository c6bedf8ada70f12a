using System.Xml.Serialization;

namespace BribeTix
{
    /// <summary>
    /// Contract for device handlers that talk to a machine controller. Update is meant to be
    /// callable on its own from a main loop, so an implementation should drive any connect and poll
    /// work it needs from inside Update.
    /// </summary>
    interface GenericAutomationHandler
    {
        #region Methods
        /// <summary>
        /// Initializes the Interface with the input configuration file
        /// </summary>
        /// <param name="configFile"></param>
        /// <returns></returns>
        bool Initialize(string configFile);

        /// <summary>
        /// Attempts to connect the automation interface with its target device
        /// </summary>
        bool Connect();

        /// <summary>
        /// Closes the connection to the automation agent
        /// </summary>
        bool Close();

        /// <summary>
        /// High level function used to update the interface between its device. Designed
        /// so a main-loop could directly call this function (i.e. be the only function called)
        /// </summary>
        int Update();

        /// <summary>
        /// Allows automation unit to poll their unit
        /// </summary>
        void Poll();

        /// <summary>
        /// Returns the Enable Flage to represent if the module is enabled/disabled.
        /// </summary>
        /// <returns></returns>
        bool GetEnable();
 
        #endregion
    }
}
