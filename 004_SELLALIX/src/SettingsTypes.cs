/*
 * Holds plain settings data: a two-value chamber kind, controller flags, address strings and a
 * port number, and per-zone integer arrays for temperatures, offsets and ranges.
 */
namespace SELLALIX
{
    public enum ChamberType
    {
        Oven,
        Interchange
    }

    struct RegistrySettings
    {
        public bool disableController;
        public bool disableTempController;
        public bool hideProductionMoisture;
        public string controller1IPAddress;
        public string controller2IPAddress;
        public string filterTemperature;
        public bool externalOverTempDevice;
        public bool ovenTempRangeOffsets;
        public int ModbusPortNumber;
        public bool downloadSaving;
    }

    /// <summary>
    /// Every field is an array reference, so copying this struct shares the arrays instead of
    /// duplicating them.
    /// </summary>
    public struct ZoneTempSettings
    {
        public int[] lastTemp;
        public int[] offset;
        public int[] offsetRange;
        public int[] lowerRange;
        public int[] upperRange;
        public int[] spOffsetLowerRange;
        public int[] spOffsetUpperRange;
    }
}
