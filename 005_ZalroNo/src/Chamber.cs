/*
 * Holds the state of one oven chamber and forwards recipe settings to an IOController. Each Set
 * method picks a controller id from the chamber's position string, with Left using ids in the 20s,
 * Right in the 30s and Optional 1 in the 40s. Where needed it scales the value, then calls
 * SetARRSValue. The plain properties are separate stored values: a Set method does not change
 * them, and changing them writes nothing to the controller. The constructor also appends the
 * chamber to a static list shared by all instances.
 */
using System;
using System.Collections.Generic;


namespace ZalroNo
{
    /// <summary>
    /// One instance per chamber position. Its status, door and alarm values are fields that other
    /// code reads and writes through the properties below, with no checks or side effects.
    /// </summary>
    public class Chamber
    {
        /// <summary>
        /// The list is public and shared, so any code can read or change it. Each constructor call
        /// appends here and nothing in this class removes entries, so building the same position
        /// twice leaves two entries.
        /// </summary>
        public static List<Chamber> chambers = new List<Chamber>();

        private IOController ioController;
        /// <summary>
        /// Every Set method compares this by exact, case-sensitive match. Only "Left", "Right" and
        /// "Optional 1" lead to a normal write. Any other value makes every Set method except
        /// SetVacuumSP write nothing.
        /// </summary>
        private String chamberPosition;
        private ChamberStatus chamberStatus;
        private DoorStatus outerDoorStatus;
        private DoorStatus innerDoorStatus;

        /// <summary>
        /// These control and purge/backfill failure flags, and the sequence, denial and busy flags
        /// after them, start false. This class never sets them itself.
        /// </summary>
        private bool innerDoorCloseControlFailed;
        private bool innerDoorOpenControlFailed;
        private bool chamberPurgeFailed;
        private bool chamberBackfillFailed;

        private bool innerDoorCloseSequenceFailed;
        private bool innerDoorOpenSequenceFailed;
        private bool backfillSequenceTimeout;
        private bool vacuumSequenceTimeout;
        private bool vacuumPressureReadingError;

        private bool ovenIsOnDoorOpenDenied;
        private bool outerDoorOpenInnerDoorOpenDenied;
        private bool outerDoorOpenBackfillDenied;
        private bool bakeCycleDoneOuterDoorOpenDenied;

        private bool backfillBusy;
        private bool outerDoorBusy;
        private bool innerDoorBusy;
        private bool innerDoorOpen;

        /// <summary>
        /// A plain stored reading; this class does not fetch it from the controller.
        /// </summary>
        private double vacuumPressure;

        /// <summary>
        /// Recipe values as last assigned through their properties. The matching Set methods send
        /// values to the controller without touching these fields.
        /// </summary>
        private double cycles;
        private double vacuumSP;
        private double vacuumHoldTime;
        private double backfillHoldTime;
        private double _OuterDoorVacuumOn;
        private double _OuterDoorVacuumTime;
        /// <summary>
        /// Only the exact string "1" selects the high-resolution scaling in SetVacuumSP. "0", null
        /// or any other text uses the standard scaling.
        /// </summary>
        private string vacuumHighRes = "0";


        private bool ovenIsHotOpenDenied;
        private bool airlockIsOnOpenDenied;
               

        /// <summary>
        /// The position given here fixes which controller ids the Set methods use for the chamber's
        /// lifetime, since nothing in this class changes it afterwards.
        /// </summary>
        public Chamber(IOController ioController, String chamberPosition)
        {
            this.ioController = ioController;
            this.chamberPosition = chamberPosition;
            chambers.Add(this);
            
        }

        public ChamberStatus ChamberStatus
        {
            get
            {
                return this.chamberStatus;
            }
            set
            {
                this.chamberStatus = value;
            }
        }

        public DoorStatus OuterDoorStatus
        {
            get
            {
                return this.outerDoorStatus;
            }

            set
            {
                this.outerDoorStatus = value;    
            }
        }

        public DoorStatus InnerDoorStatus
        {
            get
            {
                return this.innerDoorStatus;
            }

            set
            {
                this.innerDoorStatus = value;
            }
        }

        public double VacuumPressure
        {
            get
            {
                return this.vacuumPressure;
            }
            set
            {
                this.vacuumPressure = value;             
            }
        }

        /// <summary>
        /// Writes the count unscaled to id 26, 36 or 46 by position. The Cycles property is not
        /// updated, so callers that need both must set each.
        /// </summary>
        public void SetCycles(double cycles)
        {
            switch (this.chamberPosition)
            {
                case "Left":
                    this.ioController.SetARRSValue(26, cycles);
                    break;
                case "Right":
                    this.ioController.SetARRSValue(36, cycles);
                    break;
                case "Optional 1":
                    this.ioController.SetARRSValue(46, cycles);
                    break;
                default:
                    break;
            }
        }
    

        public double Cycles
        {
            get
            {
                return this.cycles;
            }
            set
            {
                this.cycles = value;
            }
        }

        /// <summary>
        /// Converts the set point to a log scale before writing. With standard resolution it sends
        /// log10(sp) + 6, so 0.001 gives -3 + 6 = 3. With VacuumHighRes equal to "1" it sends
        /// (log10(sp) + 11) / 2, so the same 0.001 gives (-3 + 11) / 2 = 4. A set point of zero
        /// yields negative infinity and a negative one yields NaN, and either is written as is.
        /// </summary>
        public void SetVacuumSP(double vacuumSP)
        {
            // This stays 0 when the position is not one of the three known names, and the write
            // below still happens with that id.
            int id = 0;
            double SPScaled = 0;
            if(this.vacuumHighRes == "1")
            {
                SPScaled = (Math.Log10(vacuumSP) + 11) / 2;
            }
            else
            {
                SPScaled = (Math.Log10(vacuumSP) + 6);
            }
            // The resolution flag above is read at call time, so VacuumHighRes must be set before
            // calling this for the intended scaling to apply.
            switch (this.chamberPosition)
            {
                case "Left":
                    id = 20;
                    break;
                case "Right":
                    id = 30;
                    break;
                case "Optional 1":
                    id = 40;
                    break;
                default:
                    break;
            }

           ioController.SetARRSValue(id, SPScaled);
           
        }

        /// <summary>
        /// Stores the set point unscaled, independent of whatever SetVacuumSP last sent.
        /// </summary>
        public double VacuumSP
        {
            get
            {
                return this.vacuumSP;
            }
            set
            {    
                this.vacuumSP = value;
            }
        }

        /// <summary>
        /// Multiplies by 1000 before writing to id 21, 31 or 41, so a hold time of 2.5 is sent as
        /// 2500. The VacuumHoldTime property keeps its own value separately.
        /// </summary>
        public void SetVacuumHoldTime(double vacuumHoldTime)
        {
            switch (this.chamberPosition)
            {
                case "Left":
                    this.ioController.SetARRSValue(21, vacuumHoldTime * 1000);
                    break;
                case "Right":
                    this.ioController.SetARRSValue(31, vacuumHoldTime * 1000);
                    break;
                case "Optional 1":
                    this.ioController.SetARRSValue(41, vacuumHoldTime * 1000);
                    break;
                default:
                    break;
            }
        }

        public double VacuumHoldTime
        {
            get
            {
                return this.vacuumHoldTime;
            }
            set
            {
                this.vacuumHoldTime = value;
            }
        }

        /// <summary>
        /// Uses the same factor of 1000 as SetVacuumHoldTime, writing to id 24, 34 or 44, so 0.75
        /// is sent as 750.
        /// </summary>
        public void SetBackfillHoldTime(double backfillHoldTime)
        {
            switch (this.chamberPosition)
            {
                case "Left":
                    this.ioController.SetARRSValue(24, backfillHoldTime * 1000);
                    break;
                case "Right":
                    this.ioController.SetARRSValue(34, backfillHoldTime * 1000);
                    break;
                case "Optional 1":
                    this.ioController.SetARRSValue(44, backfillHoldTime * 1000);
                    break;
                default:
                    break;
            }
        }

        public double BackfillHoldTime
        {
            get
            {
                return this.backfillHoldTime;
            }
            set
            {
                this.backfillHoldTime = value;
            }
        }

        public string VacuumHighRes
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

        /// <summary>
        /// Returns without writing when no controller is attached. Otherwise it sends the value
        /// unscaled to id 27, 37 or 47.
        /// </summary>
        public void SetOuterDoorVacuumOn(double outerdoorvacuumon)
        {
            if (ioController == null) return;

            switch (this.chamberPosition)
            {
                case "Left":
                    this.ioController.SetARRSValue(27, outerdoorvacuumon);
                    break;
                case "Right":
                    this.ioController.SetARRSValue(37, outerdoorvacuumon);
                    break;
                case "Optional 1":
                    this.ioController.SetARRSValue(47, outerdoorvacuumon);
                    break;
                default:
                    break;
            }
        }

        public double OuterDoorVacuumOn
        {
            get
            {
                return this._OuterDoorVacuumOn;
            }
            set
            {
                this._OuterDoorVacuumOn = value;
            }
        }

        /// <summary>
        /// Same null guard and unscaled write as SetOuterDoorVacuumOn, using id 28, 38 or 48.
        /// </summary>
        public void SetOuterDoorVacuumTime(double outerdoorvacuumtime)
        {
            if (ioController == null) return;

            switch (this.chamberPosition)
            {
                case "Left":
                    this.ioController.SetARRSValue(28, outerdoorvacuumtime);
                    break;
                case "Right":
                    this.ioController.SetARRSValue(38, outerdoorvacuumtime);
                    break;
                case "Optional 1":
                    this.ioController.SetARRSValue(48, outerdoorvacuumtime);
                    break;
                default:
                    break;
            }
        }

        public double OuterDoorVacuumTime
        {
            get
            {
                return this._OuterDoorVacuumTime;
            }
            set
            {
                this._OuterDoorVacuumTime = value;
            }
        }

        /// <summary>
        /// The failure, timeout and denial flags from here on are plain storage. Setting one raises
        /// no event and changes no other state, so whatever code sets a flag must also clear it.
        /// </summary>
        public bool InnerDoorCloseControlFailed
        {
            get
            {
                return this.innerDoorCloseControlFailed;
            }
            set
            {
                this.innerDoorCloseControlFailed = value;
            }
        }

        public bool InnerDoorOpenControlFailed
        {
            get
            {
                return this.innerDoorOpenControlFailed;
            }
            set
            {
                this.innerDoorOpenControlFailed = value;
            }
        }

        public bool PurgeFailed
        {
            get
            {
                return this.chamberPurgeFailed;
            }
            set
            {
                this.chamberPurgeFailed = value;
            }
        }

        public bool BackfillFailed
        {
            get
            {
                return this.chamberBackfillFailed;
            }
            set
            {
                this.chamberBackfillFailed = value;
            }
        }

        public bool InnerDoorCloseSequenceFailed
        {
            get
            {
                return this.innerDoorCloseSequenceFailed;
            }
            set
            {
                this.innerDoorCloseSequenceFailed = value;
            }
        }

        public bool InnerDoorOpenSequenceFailed
        {
            get
            {
                return this.innerDoorOpenSequenceFailed;
            }
            set
            {
                this.innerDoorOpenSequenceFailed = value;
            }
        }

        public bool BackfillSequenceTimeout
        {
            get
            {
                return this.backfillSequenceTimeout;
            }
            set
            {
                this.backfillSequenceTimeout = value;
            }
        }

        public bool VacuumSequenceTimeout
        {
            get
            {
                return this.vacuumSequenceTimeout;
            }
            set
            {
                this.vacuumSequenceTimeout = value;
            }
        }

        public bool VacuumPressureReadingError
        {
            get
            {
                return this.vacuumPressureReadingError;
            }
            set
            {
                this.vacuumPressureReadingError = value;
            }
        }

        public bool OvenIsOnDoorOpenDenied
        {
            get
            {
                return this.ovenIsOnDoorOpenDenied;
            }
            set
            {
                this.ovenIsOnDoorOpenDenied = value;
            }
        }

        public bool OuterDoorOpenInnerDoorOpenDenied
        {
            get
            {
                return this.outerDoorOpenInnerDoorOpenDenied;
            }
            set
            {
                this.outerDoorOpenInnerDoorOpenDenied = value;
            }
        }

        public bool OuterDoorOpenBackfillDenied
        {
            get
            {
                return this.outerDoorOpenBackfillDenied;
            }
            set
            {
                this.outerDoorOpenBackfillDenied = value;
            }
        }

        public bool BakeCycleDoneOuterDoorOpenDenied
        {
            get
            {
                return this.bakeCycleDoneOuterDoorOpenDenied;
            }
            set
            {
                this.bakeCycleDoneOuterDoorOpenDenied = value;
            }
        }

        /// <summary>
        /// The busy and open flags are likewise stored only. InnerDoorOpen is kept apart from
        /// InnerDoorStatus, and nothing here keeps the two in agreement.
        /// </summary>
        public bool BackfillBusy
        {
            get
            {
                return this.backfillBusy;
            }
            set
            {
                this.backfillBusy = value;
            }
        }

        public bool OuterDoorBusy
        {
            get
            {
                return this.outerDoorBusy;
            }
            set
            {
                this.outerDoorBusy = value;

            }
        }

        public bool InnerDoorBusy
        {
            get
            {
                return this.innerDoorBusy;
            }
            set
            {
                this.innerDoorBusy = value;
            }
        }

        public bool InnerDoorOpen
        {
            get
            {
                return this.innerDoorOpen;
            }
            set
            {
                this.innerDoorOpen = value;
            }
        }

        /// <summary>
        /// These two denial flags follow the same pattern, backed by the fields declared after the
        /// recipe values.
        /// </summary>
        public bool OvenIsHotOpenDenied
        {
            get
            {
                return ovenIsHotOpenDenied;
            }
            set
            {
                this.ovenIsHotOpenDenied = value;
            }
        }

        public bool AirLockIsOnOpenDenied
        {
            get
            {
                return airlockIsOnOpenDenied;
            }
            set
            {
                this.airlockIsOnOpenDenied = value;
            }
        }

    }
}
