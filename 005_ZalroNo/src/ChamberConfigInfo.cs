/*
 * Carries one chamber's configuration as strings, plus a ChamberType derived from the oven type
 * text when an instance is built. The main constructor stores each argument and maps the oven type
 * string to the enum. The copying constructor feeds another instance's values through the main one
 * under a new name, then copies the oxygen limit, which the main constructor does not take. No
 * value is parsed or validated here, so numeric settings stay text until other code converts them.
 */
using System;
using System.Windows.Forms;

namespace ZalroNo
{
    /*
       Container for chamber configuration
       values. 
    */
    public class ChamberConfigInfo
    {
        /// <summary>
        /// Set only in the main constructor from the ovenType argument. Changing OvenType later
        /// leaves this as it was, so the two can disagree.
        /// </summary>
        public ChamberType chamberType;

        private String name;    // u.i. description
        /// <summary>
        /// Each setting is held as the raw string it was given. An empty or malformed value is
        /// accepted unchanged.
        /// </summary>
        private String typeStr;
        private String position;
        private String ovenTypeStr;
        private String innerDoorType;
        private String ioPosition;
        private String ovenID;
        private String backfillTimeout;
        private String vacuumTimeout;
        private String doorOpenPressure;
        private String maxtempsp;
        private String _MaxHeliumPercentage;
        private String _MaxOxygenPercentage;
        private String _VacuumDuration;
        private String comPort;
        private String tcpPort;
        private String maxOpeningDoorTemp;
        private String voltageAdj;
        /// <summary>
        /// Both constructors overwrite this default with the value passed in.
        /// </summary>
        private string vacuumHighRes = "0";

        /// <summary>
        /// Passes chamberRow's values to the main constructor under the new name. chamberType is
        /// mapped again from chamberRow.OvenType rather than copied, so a row whose enum field was
        /// changed directly gets the mapped value back. A null chamberRow throws before any field
        /// is set.
        /// </summary>
        public ChamberConfigInfo(String name, ChamberConfigInfo chamberRow)
            : this(name, chamberRow.Type, chamberRow.Position, chamberRow.OvenType, chamberRow.InnerDoorType,
                   chamberRow.OvenID, chamberRow.comPort, chamberRow.BackfillTimeout, chamberRow.VacuumTimeout,chamberRow.VacuumHighRes,
                   chamberRow.DoorOpenPressure, chamberRow.MaxTempSP, chamberRow.MaxHeliumPercent,  chamberRow.VacuumDuration,
                   chamberRow.maxOpeningDoorTemp, chamberRow.IOPosition,chamberRow.voltageAdj)
        {
            // The main constructor takes no oxygen limit, so it is copied here.
            this._MaxOxygenPercentage = chamberRow.MaxOxygenPercent;
        }

        public enum ChamberType
        {
            UNKNOWN,
            SHELF_2,
            SHELF_3,
            SHELF_4,
            END_LOAD,
            END_LOAD_MID_TC,
            FRONT_LOAD
        };

        /// <summary>
        /// The parameters are positional strings in a fixed order that the copying constructor
        /// mirrors, so adding or reordering one must be done in both places. The oxygen limit is
        /// not a parameter and stays null here.
        /// </summary>
        public ChamberConfigInfo(String name, String type, String position, String ovenType, String innerDoor, String ovenID, 
                                 String com_port, String backfillTimeout, String vacuumTimeout, String vacuumHighRes,
                                 String doorOpenPressure, String maxtempSP, String maxheliumpercent, String vacuumduration,
                                 String doorOpenTemp, String IOPos, String voltAdj)
        {
            this.name = name;
            this.typeStr = type;
            this.position = position;
            this.ovenTypeStr = ovenType;
            // These two go through their properties, which only store the value, so the effect is
            // the same as assigning the fields.
            this.InnerDoorType = innerDoor;
            this.IOPosition = IOPos;
            this.voltageAdj = voltAdj;

            // The match is exact and case-sensitive: "End Load" maps to END_LOAD and "End Load-Mid
            // TC" to END_LOAD_MID_TC. "end load", null or any other text falls to UNKNOWN.
            switch (ovenType)
            {
                case "2 Shelf":
                    chamberType = ChamberType.SHELF_2;
                    break;
                case "3 Shelf":
                    chamberType = ChamberType.SHELF_3;
                    break;
                case "4 Shelf":
                    chamberType = ChamberType.SHELF_4;
                    break;
                case "End Load":
                    chamberType = ChamberType.END_LOAD;
                    break;
                case "Front Load":
                    chamberType = ChamberType.FRONT_LOAD;
                    break;
                case "End Load-Mid TC":
                    chamberType = ChamberType.END_LOAD_MID_TC;
                    break;
                default:
                    chamberType = ChamberType.UNKNOWN;
                    break;
            }
            this.ovenID = ovenID;
            this.backfillTimeout = backfillTimeout;
            this.vacuumTimeout = vacuumTimeout;
            this.vacuumHighRes = vacuumHighRes;
            this.doorOpenPressure = doorOpenPressure;
            this.maxtempsp = maxtempSP;
            this._MaxHeliumPercentage = maxheliumpercent;
            this._VacuumDuration = vacuumduration;
            this.comPort = com_port;
            this.maxOpeningDoorTemp = doorOpenTemp;
        }

        /// <summary>
        /// Returns the name given at construction, so converting the object to a string shows that
        /// name rather than the type name.
        /// </summary>
        public override String ToString()
        {
            return this.name;
        }

        /// <summary>
        /// Read-only: the name can be set only through a constructor.
        /// </summary>
        public String Name
        {
            get
            {
                return this.name;
            }
        }

        public String Type
        {
            get
            {
                return this.typeStr;
            }
            set
            {
                this.typeStr = value;
            }
        }

        public String Position
        {
            get
            {
                return this.position;
            }
            set
            {
                this.position = value;
            }
        }

        public String OvenType
        {
            get
            {
                return this.ovenTypeStr;
            }
            set
            {
                this.ovenTypeStr = value;
            }
        }

        public String InnerDoorType
        {
            get
            {
                return this.innerDoorType;
            }
            set
            {
                this.innerDoorType = value;
            }
        }

        public string IOPosition
        {
            get
            {
                return this.ioPosition;
            }
            set
            {
                this.ioPosition = value;
            }
        }

        public String VoltageAdj
        {
            get
            {
                return this.voltageAdj;
            }
            set
            {
                this.voltageAdj = value;
            }
        }
        

        public String OvenID
        {
            get
            {
                return this.ovenID;
            }
            set
            {
                this.ovenID = value;
            }
        }

        public String BackfillTimeout
        {
            get
            {
                return this.backfillTimeout;
            }
            set
            {
                this.backfillTimeout = value;
            }
        }

        public String VacuumHighRes
        {
            get
            {
                return this.vacuumHighRes;
            }
            set
            {
                this.vacuumHighRes = value;
            }
        }

        public String VacuumTimeout
        {
            get
            {
                return this.vacuumTimeout;
            }
            set
            {
                this.vacuumTimeout = value;
            }
        }

        public String DoorOpenPressure
        {
            get
            {
                return this.doorOpenPressure;
            }
            set
            {
                this.doorOpenPressure = value;
            }
        }

        public String MaxTempSP
        {
            get
            {
                return this.maxtempsp;
            }
            set
            {
                this.maxtempsp = value;
            }
        }

        public String MaxHeliumPercent
        {
            get
            {
                return this._MaxHeliumPercentage;
            }
            set
            {
                this._MaxHeliumPercentage = value;
            }
        }

        public String VacuumDuration
        {
            get
            {
                return this._VacuumDuration;
            }
            set
            {
                this._VacuumDuration = value;
            }
        }

        public String ComPort
        {
            get
            {
                return this.comPort;
            }
            set
            {
                this.comPort = value;
            }
        }

        public String MaxOpeningDoorTemp
        {
            get
            {
                return this.maxOpeningDoorTemp;
            }
            set
            {
                this.maxOpeningDoorTemp = value;
            }
        }

        /// <summary>
        /// Apart from the copying constructor, this setter is the only place that assigns the
        /// oxygen limit.
        /// </summary>
        public String MaxOxygenPercent
        {
            get
            {
                return this._MaxOxygenPercentage;
            }
            set
            {
                this._MaxOxygenPercentage = value;
            }
        }
        
    }
}
