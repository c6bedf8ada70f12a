/*
 * Declares the glovebox's status, error and controller-version enums and a row-change callback
 * type. Each of the four status enums ends with a NotApplicable member.
 */
namespace ZalroNo
{
  public enum AlarmStatus
  {
    On,
    Off,
    NotApplicable
  }

  public enum ChamberStatus
  {
    Clean,
    Dirty,
    NotApplicable
  }

  /// <summary>
  /// Callback signature that passes the index of the changing row and its new value, typed only as
  /// object.
  /// </summary>
  public delegate void ComboBoxValueChangedDelegate(int changingRow, object newValue);

  public enum ControllerVersion
  {
    UNKNOWN,
    /// <summary>
    /// When the IO controller reports SIMULATED, TemperatureController returns from its constructor
    /// before opening any serial or Modbus link.
    /// </summary>
    SIMULATED,
    RIO47300S42A,
    RIO47300S42B,
    IOC7007_REV1C,
    // Controller types the status screen checks for; no firmware reply here names them.
    G7,
    GBX,
    AX5000,
    Gen6
  }

  public enum DoorBusyStatus
  {
    Opening,
    Closing,
    NotApplicable
  }

  public enum DoorStatus
  {
    Busy,
    Closed,
    Open,
    Timeout,
    NotApplicable
  }

  public enum GloveboxErrors
  {
    /// <summary>
    /// None is the first member, so it is the default value of any GloveboxErrors field.
    /// </summary>
    None,
    SystemNotReady,
    InnerDoorBusy,
    OuterDoorBusy,
    NotAllDoorsClosed,
    ControllerDisabled,
    MissingOvenSchedule,
    InvalidScheduleType,
    InvalidOvenType,
    BatchIDExists,
    TempControllerNotPwrOn,
    OverTempError,
    StartOvenCancel
  }
}
