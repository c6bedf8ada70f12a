namespace SELLALIX
{
    /// <summary>
    /// The controller commands of one oven. STS_ members are queries whose reply starts with the
    /// state bit, CMD_ members set (SB) or clear (CB) an output, VAR_ members set a variable of
    /// the controller program (the value is appended or formatted into {0}), and IDX_ members are
    /// indexes of the controller's ARRS array. An empty string marks a function the oven does not
    /// have on that controller.
    /// </summary>
    public class OvenCmds
    {
        // Inputs
        public readonly string STS_INNERDOOR;
        public readonly string STS_OUTERDOOR;
        public readonly string STS_OVEN_OVERTEMP;

        // Outputs, each read back by its STS_ query
        public readonly string STS_TEMPCTRL;
        public readonly string STS_PUMPDOWN;
        public readonly string STS_BACKFILL;
        public readonly string STS_DRY_VACUUM_PUMP;

        public readonly string CMD_TEMPCTRL_ON;
        public readonly string CMD_TEMPCTRL_OFF;
        public readonly string CMD_AIRLOCK_ON;
        public readonly string CMD_AIRLOCK_OFF;
        public readonly string CMD_DRY_VACUUM_PUMP_ON;
        public readonly string CMD_DRY_VACUUM_PUMP_OFF;
        public readonly string CMD_BACKFILL_ON;
        public readonly string CMD_BACKFILL_OFF;

        public readonly string VAR_OVEN_FLAG_ON;
        public readonly string VAR_OVEN_FLAG_OFF;
        public readonly string VAR_OVEN_BAKE_ON;
        public readonly string VAR_OVEN_BAKE_OFF;
        public readonly string VAR_CHAMBER_CLEAN;
        public readonly string VAR_PUMPDOWN_IN_PROGRESS;
        public readonly string VAR_OVEN_PUMPDOWN_SP;
        public readonly string VAR_LOWER_VAC_SP;
        public readonly string VAR_OVEN_TEMP_THRESHOLD;
        public readonly string VAR_SET_OVEN_TEMP;
        public readonly string VAR_INNER_DOOR_SETTING;
        public readonly string VAR_VOLTAGE_ADJ;

        public readonly int IDX_VAC_TIMEOUT;
        public readonly int IDX_DOOR_OPEN_PRESSURE;
        public readonly int IDX_BACK_FILL_TIMEOUT;

        /// <summary>
        /// The seven queries come first: the inner and outer door inputs, the temperature
        /// controller, air lock and backfill outputs, the over-temperature input and the dry
        /// vacuum pump output. The output commands follow as on/off pairs in the order
        /// temperature controller, air lock, dry vacuum pump, backfill (each pair switches the
        /// output its query reads). Then the variables and the three ARRS indexes.
        /// </summary>
        public OvenCmds(string stsInnerDoor, string stsOuterDoor, string stsTempCtrl, string stsPumpDown,
            string stsBackfill, string stsOvenOverTemp, string stsDryVacuumPump,
            string cmdTempCtrlOn, string cmdTempCtrlOff, string cmdAirLockOn, string cmdAirLockOff,
            string cmdDryVacuumPumpOn, string cmdDryVacuumPumpOff, string cmdBackfillOn, string cmdBackfillOff,
            string varOvenFlagOn, string varOvenFlagOff, string varOvenBakeOn, string varOvenBakeOff,
            string varChamberClean, string varPumpDownInProgress, string varOvenPumpDownSP, string varLowerVacSP,
            string varOvenTempThreshold, string varSetOvenTemp, string varInnerDoorSetting, string varVoltageAdj,
            int idxVacTimeout, int idxDoorOpenPressure, int idxBackFillTimeout)
        {
            STS_INNERDOOR = stsInnerDoor;
            STS_OUTERDOOR = stsOuterDoor;
            STS_TEMPCTRL = stsTempCtrl;
            STS_PUMPDOWN = stsPumpDown;
            STS_BACKFILL = stsBackfill;
            STS_OVEN_OVERTEMP = stsOvenOverTemp;
            STS_DRY_VACUUM_PUMP = stsDryVacuumPump;

            CMD_TEMPCTRL_ON = cmdTempCtrlOn;
            CMD_TEMPCTRL_OFF = cmdTempCtrlOff;
            CMD_AIRLOCK_ON = cmdAirLockOn;
            CMD_AIRLOCK_OFF = cmdAirLockOff;
            CMD_DRY_VACUUM_PUMP_ON = cmdDryVacuumPumpOn;
            CMD_DRY_VACUUM_PUMP_OFF = cmdDryVacuumPumpOff;
            CMD_BACKFILL_ON = cmdBackfillOn;
            CMD_BACKFILL_OFF = cmdBackfillOff;

            VAR_OVEN_FLAG_ON = varOvenFlagOn;
            VAR_OVEN_FLAG_OFF = varOvenFlagOff;
            VAR_OVEN_BAKE_ON = varOvenBakeOn;
            VAR_OVEN_BAKE_OFF = varOvenBakeOff;
            VAR_CHAMBER_CLEAN = varChamberClean;
            VAR_PUMPDOWN_IN_PROGRESS = varPumpDownInProgress;
            VAR_OVEN_PUMPDOWN_SP = varOvenPumpDownSP;
            VAR_LOWER_VAC_SP = varLowerVacSP;
            VAR_OVEN_TEMP_THRESHOLD = varOvenTempThreshold;
            VAR_SET_OVEN_TEMP = varSetOvenTemp;
            VAR_INNER_DOOR_SETTING = varInnerDoorSetting;
            VAR_VOLTAGE_ADJ = varVoltageAdj;

            IDX_VAC_TIMEOUT = idxVacTimeout;
            IDX_DOOR_OPEN_PRESSURE = idxDoorOpenPressure;
            IDX_BACK_FILL_TIMEOUT = idxBackFillTimeout;
        }
    }
}
