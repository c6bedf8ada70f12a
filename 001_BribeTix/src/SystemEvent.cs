/*
 * Names the tags that TagHandler loads or creates. The text of an XML sysEvent element is parsed
 * by exact, case-sensitive member name, and RetrieveTagElement returns the first tag whose value
 * matches.
 */
namespace BribeTix
{
    /// <summary>
    /// Enumeration used to uniquely identify elements in XML configuration file
    /// </summary>
    public enum SystemEvent
    {
        /// <summary>
        /// DEFAULT is value 0, so a tag read from XML without a sysEvent element keeps it. When the
        /// file is missing, BuildTagData makes one default tag for every other member, but none for
        /// this one.
        /// </summary>
        DEFAULT,
        SERIAL_DATA_IN,
        WELDER_READY,
        WELDER_COMPLETE,
        WELDER_PROCESSING,
        WELDER_STOPPED,
        FULL_WELD_CYCLE,
        TACK_CYCLE_ONLY,
        WELD_CYCLE_ONLY,
        LID_PICK_N_PLACE,
        WELDER_FAULTED,
        WELDER_RECIPE_SCH,
        WELDER_START_WELD_CMD,
        WELDER_COMPLETE_ACK,
        WELDER_END_CYCLE_CMD,
        WELDER_RESUME_CMD,
        WELDER_ABORT_CMD,
        GB_STATUS_OK,
        GB_ENV_OK,
        GB_FAULT,
        OVEN1_STATUS_OK,
        OVEN2_STATUS_OK,
        OVEN3_STATUS_OK,
        OVEN1_BAKE_COMPLETE,
        OVEN2_BAKE_COMPLETE,
        OVEN3_BAKE_COMPLETE,
        OVEN1_BAKE_INPROGRESS,
        OVEN2_BAKE_INPROGRESS,
        OVEN3_BAKE_INPROGRESS,
        OVEN1_INNER_DOOR_CLS,
        OVEN2_INNER_DOOR_CLS,
        OVEN3_INNER_DOOR_CLS,
        OVEN1_INNER_DOOR_OPN,
        OVEN2_INNER_DOOR_OPN,
        OVEN3_INNER_DOOR_OPN,
        OVEN1_OUTER_DOOR_CLS,
        OVEN2_OUTER_DOOR_CLS,
        OVEN3_OUTER_DOOR_CLS,
        OVEN1_OUTER_DOOR_OPN,
        OVEN2_OUTER_DOOR_OPN,
        OVEN3_OUTER_DOOR_OPN,
        OVEN1_FAULT,
        OVEN2_FAULT,
        OVEN3_FAULT,
        OVEN1_DOOR_CLEAR_CMD,
        OVEN2_DOOR_CLEAR_CMD,
        OVEN3_DOOR_CLEAR_CMD,
        AC_INNER_DOOR_OPN,
        AC_INNER_DOOR_CLS,
        WELDER_PC_HEARTBEAT,
        /// <summary>
        /// Each new member also becomes one more default tag when the file is missing.
        /// </summary>
        GB_PC_HEARTBEAT
    }
}
