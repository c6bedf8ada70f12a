/*
 * Drives one oven temperature controller over either RS-232 or Modbus TCP, chosen in the
 * constructor by whether the port string contains "COM". Serial connections are kept per port name
 * in a static COMConnDic, so instances naming the same port share one RS232COMM. A Modbus read
 * stores its register address in readID, sleeps briefly and then drains tcpData;
 * MBmaster_OnResponseData fills that queue only with replies whose id matches readID.
 * SendSetpoints, ReceiveSetpoints and ReceiveTempStr each branch on temperatureDevice, and Close
 * releases whichever link is held. With a simulated IO controller the constructor returns before
 * any link is opened.
 */
using System;
using System.Collections;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MELDERIX_RS232;
using MELDERIX_ModbusTCP;

namespace ZalroNo
{
  #region TemperatureControllerClass
  public class TemperatureController
  {
    #region Constants, Variables
    /// <summary>
    /// Path of the config file that InitializeRS232Comm reads from beside the executable.
    /// HandleException also quotes it in the recorded error message.
    /// </summary>
    private static string RS232ConfigFilePath = Application.StartupPath + @"\RS232Glovebox.xml";
    /// <summary>
    /// Static, so every instance shares it. Each constructor resets it to false. A failed open, a
    /// constructor exception, or a Modbus lost or not-connected exception on any instance sets it
    /// to true.
    /// </summary>
    public static bool CommOpenFailure = false;
    /// <summary>
    /// Static map from port name to its RS232COMM and an open flag, so controllers on the same COM
    /// port share one connection object.
    /// </summary>
    private static COMConnDic dic_rscomm = new COMConnDic();

    public enum device { NOT_SET,
                         OMEGA,
                         WATLOW 
                       };

    /// <summary>
    /// Milliseconds each Modbus read waits before draining tcpData. A reply that arrives after
    /// readID has moved to the next register is dropped by the id check.
    /// </summary>
    private const int sleepTime = 10;
    private string _OvenName;
    /// <summary>
    /// Written into the last field of the Omega parameter command built in SendParameters.
    /// </summary>
    private string DefaultPassword = "1011";
    /// <summary>
    /// Read only on the Watlow path: a value above 3 adds the sensor 4 read, and a value above 4
    /// adds the sensor 5 read.
    /// </summary>
    public int numberOfInputs; // Default to 4.  5th sensor could be present.

    // Modbus TCP Comm for Watlow Controllers
    private const int ANALOG_INPUT_MOD3_S1 = 28466;
    private const int ANALOG_INPUT_MOD3_S2 = 28576;
    private const int ANALOG_INPUT_MOD3_S3 = 28686;
    private const int ANALOG_INPUT_MOD3_S4 = 28796;
    private const int ANALOG_INPUT_MOD6_S5 = 29786;  // For four sensor with one pressure
    /// <summary>
    /// Each setpoint register pair is written as a 4-byte big-endian float. When read back, the
    /// register address itself serves as the transaction id.
    /// </summary>
    private const int SETPOINT_S1 = 2782;
    private const int SETPOINT_S2 = 2942;
    private const int SETPOINT_S3 = 3102;
    private const int SETPOINT_S4 = 3262;
    private const int SETPOINT_S5 = 1334;  // For four sensor with one pressure

    private const int READ_TEMP_S1 = 1;
    private const int READ_TEMP_S2 = 2;
    private const int READ_TEMP_S3 = 3;
    private const int READ_TEMP_S4 = 4;
    private const int READ_TEMP_S5 = 5;  // For four sensor with one pressure


    private string CommunicationPort = string.Empty;
    public device temperatureDevice;

    /// <summary>
    /// Placed after "L" in every Omega command with width 1. SendSetpoints compares the echo from
    /// index 3 onward, which assumes that "L", a one-digit id and the command letter fill the first
    /// three characters.
    /// </summary>
    private int controllerID;

    private IOController ioController;

    /// <summary>
    /// Set only on the Watlow path. It stays null for Omega and for simulated controllers, and
    /// Close sets it back to null.
    /// </summary>
    private MELDERIX_ModbusTCP.Master MBmaster;
    /// <summary>
    /// Set by HandleException and quoted in the not-open exceptions that SendCommand and
    /// ReceiveCommand throw.
    /// </summary>
    private string lastExceptionMsg;

    /// <summary>
    /// Once true, Open skips rereading the RS-232 config file for this instance.
    /// </summary>
    private bool InitCommOkay;
    /// <summary>
    /// Once Open has run, this is the same object as dic_rscomm[CommunicationPort]. SendCommand and
    /// ReceiveCommand use it directly.
    /// </summary>
    private RS232COMM rscomm;
    /// <summary>
    /// Applies only to the Omega read path, the only caller of FilterTemps.
    /// </summary>
    private bool TempFilteringOn;

    /// <summary>
    /// Filled by the two Modbus callbacks and drained by the read loops. It is created only when
    /// the Modbus link is set up and nulled by Close, and both callbacks check it for null.
    /// </summary>
    private Queue tcpData;
    /// <summary>
    /// Transaction id of the register read awaiting its reply: the register's address. A reply
    /// with another id came too late for its own read (or answers a write) and is dropped.
    /// </summary>
    private ushort readID;

    /// <summary>
    /// Last accepted reading per sensor. A zero entry means there is no baseline yet, so
    /// FilterTemps lets that sensor's value through unchanged.
    /// </summary>
    private int[] prvtemps = new int[5]; //reserved for filtering
    /// <summary>
    /// Consecutive readings per sensor that FilterTemps has replaced with the previous value. Once
    /// the count passes 5, that sensor is no longer filtered.
    /// </summary>
    private int[] replaced = new int[5];
    #endregion

    
    #region Constructor
    /// <summary>
    /// Public constructor
    /// </summary>
    /// <param name="port"></param>
    public TemperatureController(string ovenName, int controllerID, string comPort, int port, string sFilterTemperature, IOController ioController, int numOfInputs=4, bool verbose=true)
    {
      // The oven name appears only in the Modbus exception dialogs.
      _OvenName = ovenName;
      CommOpenFailure = false;
      this.controllerID = controllerID;
      this.ioController = ioController;
      CommunicationPort = comPort;
      numberOfInputs     = numOfInputs;   // Default is 4

      //Where device based on port communication
      if (CommunicationPort.Contains("COM"))
      {
        temperatureDevice = device.OMEGA;
      }
      else  //For now, anything not COM serial port, it is a watlow temperature controller
      {
        temperatureDevice = device.WATLOW;
      }

      // Any value other than exactly "1" leaves filtering off.
      TempFilteringOn = sFilterTemperature.Equals("1");
      string sStatus = TempFilteringOn ? "ON" : "OFF";
      this.ioController.LogMsg(string.Format("Temperature Filtering " + sStatus + ": Port {0}, ID {1}", CommunicationPort, controllerID));

      // Simulated controllers stop here. MBmaster and tcpData stay null, and rscomm is never set.
      if (ioController.version == ControllerVersion.SIMULATED)
      {
        return;
      }

      if (temperatureDevice == device.OMEGA)
      {
        // Open's return value is not used here; a failure shows only through CommOpenFailure.
        Open(CommunicationPort);
      }
      else
      {
        try
        {
          // For Watlow, comPort holds the host given to Master and port is the TCP port. A port
          // outside 0 to 65535 makes Convert.ToUInt16 throw OverflowException, which the
          // SystemException catch handles.
          MBmaster = new Master(comPort, Convert.ToUInt16(port));
          MBmaster.OnResponseData += new MELDERIX_ModbusTCP.Master.ResponseData(MBmaster_OnResponseData);
          MBmaster.OnException += new MELDERIX_ModbusTCP.Master.ExceptionData(MBmaster_OnException);
          // The handlers are attached before the queue exists, so a callback that fires in between
          // sees tcpData as null and drops its value.
          tcpData = new Queue();
          // Writes the initial setpoints straight away. That method logs its own Modbus errors, so
          // they do not reach the catch below.
          SendZeroTempSetpoints();
        }
        catch (SystemException ex)
        {
          CommOpenFailure = true;
          this.ioController.LogMsg(string.Format("TemperatureController: {0}/", ex.Message));

          // With verbose false only the dialog is skipped; the error is still logged and the
          // static failure flag is still set.
          if (verbose) MessageBox.Show("TempController Error: " + ex.Message);
        }
      }
    }

    #endregion

    #region Open, Close, SendCommand, ReceiveCommand, Functions
    /// <summary>
    /// Open RS-232 communication.
    /// </summary>
    public bool Open(string comPort)
    {
      // The config file is read at most once per instance. If it throws or returns false, Open
      // returns false without touching dic_rscomm.
      if (!InitCommOkay)
      {
        try
        {
          InitCommOkay = MELDERIX_RS232.RS232COMM.InitializeRS232Comm(RS232ConfigFilePath, comPort);
        }
        catch (Exception ex)
        {
          HandleException(ex);
        }
        if (!InitCommOkay) { return false; }
      }

      // The dictionary key is the CommunicationPort field, not the comPort argument, so the
      // constructor's port is used whatever name is passed in.
      if (dic_rscomm.Contains(CommunicationPort))
      {
        if (dic_rscomm.isRS232CommOpen(CommunicationPort))
        {
          // Closing goes through the shared connection for this port, so any other instance on the
          // same port is also cut off until the reopen below.
          Close();
        }
      }

      try
      {
        if (!dic_rscomm.Contains(CommunicationPort))
        {
          dic_rscomm.Add(CommunicationPort, new RS232COMM());
        }

        rscomm = dic_rscomm[CommunicationPort];

        // Stores the result of rscomm.Open() as the port's open flag. SendCommand and
        // ReceiveCommand check that flag before every exchange.
        dic_rscomm.isRS232CommOpen(CommunicationPort, rscomm.Open());
      }
      catch (Exception ex)
      {
        HandleException(ex);
      }

      // Open only raises CommOpenFailure and never clears it, so a later successful Open leaves it
      // true until another instance is constructed.
      if (!dic_rscomm.isRS232CommOpen(CommunicationPort)) { CommOpenFailure = true; }

      return dic_rscomm.isRS232CommOpen(CommunicationPort);
    }



    /// <summary>
    /// Close RS232 communication.
    /// </summary>
    public void Close()
    {
      // The Omega path closes the connection that dic_rscomm holds for this port, and any error
      // goes to HandleException.
      if (temperatureDevice == device.OMEGA)
      {
        try
        {
          dic_rscomm[CommunicationPort].Close();
        }
        catch (Exception ex)
        {
          HandleException(ex);
        }
      }
      else
      {
        if (MBmaster != null)
        {
          MBmaster.Dispose();
          MBmaster = null;
          // With tcpData null, both callbacks drop any reply that arrives after disposal. A second
          // Close does nothing because MBmaster is already null.
          tcpData = null;
        }
      }
    }

    /// <summary>
        /// SendParameters
        /// </summary>
        public void SendParameters()
        {
            string cmd = string.Empty;
            // Only Omega controllers receive parameters; on Watlow the method does nothing.
            if (temperatureDevice == device.OMEGA)
            {
                string saveToROM = "37";
                string changeInFuture = "00"; // 20 pt main screen, see 37 if change becomes effective on restart 
                string originalPattern = "3203";
                string lockLevel = "04"; 
                /*
                 this is what programs are supposed to seeL (L: Lock level, value ranging from 0 ~ 4.)
                if (L >= 0) mode key--> selects programs
                if (L >= 1) up/down arrow poke key values for the currently displayed program segment
                if (L >= 2) arrow keys change the setpoint temporarily
                if (L >= 3) mode key--> psrameters
                if (L == 4) unit goes into FULL Lock mode, which is the factory default setting. (edited)
                 */
                cmd = string.Format("L{0,1}j{1,2}{2,2}{3,4}{4,2:00}{5,2}{6,4}", controllerID, saveToROM, changeInFuture, originalPattern, controllerID, lockLevel, DefaultPassword);
                // The formatted command contains the id twice. For controllerID 1 it begins
                // "L1j37003203", followed by "01" (the id again, zero-padded to two digits), then
                // "04", then the password.
                Console.WriteLine("SendParameters: " + cmd);
                // SendCommand does not read a reply, so nothing confirms that the controller
                // accepted the parameters.
                SendCommand(cmd);
            }
        }
    /// <summary>
    /// SendSetpoints
    /// </summary>
    public void SendSetpoints(string tempSP, int length, int[] offset, ref string setpointcmd)
    {
      // Always five slots. Entries past length stay 0, so with length 3 sensors 4 and 5 are sent
      // as 0.
      int[] sp = new int[5];
      string cmd = string.Empty;

      // A comma list gives one setpoint per sensor, while a single number is applied to all of
      // them. Each value is reduced by its sensor's offset, so "350" with offsets {10,0,5} gives
      // 340, 350 and 345. Parsing happens before any try, so short arrays or non-numeric text
      // throw to the caller.
      if (tempSP.IndexOf(",") > -1)
      {
        string[] newValue = null;
        char[] separatorArray = new char[] { ',' };
        newValue = tempSP.Split(separatorArray);
        sp[0] = Convert.ToInt32(newValue[0]) - offset[0];
        sp[1] = Convert.ToInt32(newValue[1]) - offset[1];
        sp[2] = Convert.ToInt32(newValue[2]) - offset[2];
        if (length == 4) sp[3] = Convert.ToInt32(newValue[3]) - offset[3];
        else if (length == 5)
        {
          sp[3] = Convert.ToInt32(newValue[3]) - offset[3];
          sp[4] = Convert.ToInt32(newValue[4]) - offset[4];
        }
      }
      else
      {
        sp[0] = Convert.ToInt32(tempSP) - offset[0];
        sp[1] = Convert.ToInt32(tempSP) - offset[1];
        sp[2] = Convert.ToInt32(tempSP) - offset[2];
        if (length == 4) sp[3] = Convert.ToInt32(tempSP) - offset[3];
        else if (length == 5)
        {
          sp[3] = Convert.ToInt32(tempSP) - offset[3];
          sp[4] = Convert.ToInt32(tempSP) - offset[4];
        }
      }
      // Negative results are clamped to 0, so a setpoint of 5 with an offset of 10 sends 0.
      for (int i = 0; i < 5; i++) { if (sp[i] < 0) { sp[i] = 0; } }

      if (temperatureDevice == device.OMEGA)
      {
        // Each value is zero-padded to four digits, followed by a fixed "0000" sixth field. For id
        // 2 and setpoints 340, 350, 345, 0, 0 this gives "L2b034003500345000000000000", which is
        // 27 characters.
        cmd = string.Format("L{0,1}b{1,4:0000}{2,4:0000}{3,4:0000}{4,4:0000}{5,4:0000}{6,4:0000}", controllerID, sp[0], sp[1],
                                                                                                    sp[2], sp[3], sp[4], "0000");
        Console.WriteLine("SendSetpoints: " + cmd);
        try
        {
          // After 500 ms the setpoints are read back with the "B" query. The reply must equal cmd
          // from index 3 onward, meaning the 24 setpoint digits.
          SendCommand(cmd);
          Thread.Sleep(500);
          string Temperature_Receive = ReceiveSetpoints();
          // On a mismatch the command is resent up to three times, 1 s apart, but only the first
          // two resends are read back.
          if (Temperature_Receive != cmd.Substring(3 , cmd.Length - 3)) 
          {
            Thread.Sleep(1000);
            SendCommand(cmd);
            Temperature_Receive = ReceiveSetpoints();
          }

          if (Temperature_Receive != cmd.Substring(3, cmd.Length - 3))
          {
            Thread.Sleep(1000);
            SendCommand(cmd);
            Temperature_Receive = ReceiveSetpoints();
          }

          if (Temperature_Receive != cmd.Substring(3, cmd.Length - 3))
          {
            Thread.Sleep(1000);
            SendCommand(cmd);
          }
          // Set only when an echo matched, so an unverified send is not reported as applied.
          if (Temperature_Receive == cmd.Substring(3, cmd.Length - 3))
            setpointcmd = cmd;
        }
        catch (Exception ex)
        {
          // A closed port makes SendCommand throw, which lands here and leaves setpointcmd
          // unchanged.
          ioController.LogMsg(string.Format("Exception : {0}, SendCommand: {1}", ex.Message, cmd));
        }
      }
      else
      {
        // Watlow writes use the fixed transaction id 8. That never equals a register address held
        // in readID, so the response handler discards write replies.
        ushort writeID = 8;
        byte unitS1 = Convert.ToByte(0);

        byte[] setpointBytes = new byte[4];
        try
        {
          // BitConverter gives the float's bytes in little-endian order on little-endian hosts.
          // Reversing them gives big-endian for the register pair, so 340 is sent as 43 AA 00 00.
          setpointBytes = BitConverter.GetBytes(float.Parse(sp[0].ToString()));
          Array.Reverse(setpointBytes);
          MBmaster.WriteMultipleRegister(writeID, unitS1, (ushort)SETPOINT_S1, setpointBytes);
          Thread.Sleep(100);

          setpointBytes = BitConverter.GetBytes(float.Parse(sp[1].ToString()));
          Array.Reverse(setpointBytes);
          MBmaster.WriteMultipleRegister(writeID, unitS1, (ushort)SETPOINT_S2, setpointBytes);
          Thread.Sleep(100);

          setpointBytes = BitConverter.GetBytes(float.Parse(sp[2].ToString()));
          Array.Reverse(setpointBytes);
          MBmaster.WriteMultipleRegister(writeID, unitS1, (ushort)SETPOINT_S3, setpointBytes);
          Thread.Sleep(100);

          // Sensors 4 and 5 are written whatever numberOfInputs is. When fewer setpoints were
          // given, they are written as 0.
          setpointBytes = BitConverter.GetBytes(float.Parse(sp[3].ToString()));
          Array.Reverse(setpointBytes);
          MBmaster.WriteMultipleRegister(writeID, unitS1, (ushort)SETPOINT_S4, setpointBytes);

          Thread.Sleep(100);

          setpointBytes = BitConverter.GetBytes(float.Parse(sp[4].ToString()));
          Array.Reverse(setpointBytes);
          MBmaster.WriteMultipleRegister(writeID, unitS1, (ushort)SETPOINT_S5, setpointBytes);
          Thread.Sleep(100);

        }
        catch (Exception ex) { ioController.LogMsg(string.Format("SendSetpoints Error: {0}", ex.Message)); }
      }
    }

    /// <summary>
    /// On Omega all six setpoint fields are sent as 0, while on Watlow 20.0 is written to all five
    /// setpoint registers. The constructor calls this right after setting up the Modbus link.
    /// </summary>
    public void SendZeroTempSetpoints()
    {
      string cmd = string.Empty;

      if (temperatureDevice == device.OMEGA)
      {
        int sp = 0;

        cmd = string.Format("L{0,1}b{1,4:0000}{2,4:0000}{3,4:0000}{4,4:0000}{5,4:0000}{6,4:0000}", controllerID, sp, sp, sp, sp,
                                                                                                    sp, "0000");
        Console.WriteLine("SendZeroTempSetpoints: " + cmd);
        // This call is outside any try, so on a closed Omega port the exception from SendCommand
        // reaches the caller.
        SendCommand(cmd);
      }
      else
      {
        ushort writeID = 8;
        byte unitS1 = Convert.ToByte(0);

        byte[] setpointBytes = new byte[4];
        try
        {
          // The bytes are reversed once, and the same big-endian array is reused for all five
          // writes.
          setpointBytes = BitConverter.GetBytes(float.Parse("20"));
          Array.Reverse(setpointBytes);
          MBmaster.WriteMultipleRegister(writeID, unitS1, (ushort)SETPOINT_S1, setpointBytes);
          Thread.Sleep(100);

          MBmaster.WriteMultipleRegister(writeID, unitS1, (ushort)SETPOINT_S2, setpointBytes);
          Thread.Sleep(100);

          MBmaster.WriteMultipleRegister(writeID, unitS1, (ushort)SETPOINT_S3, setpointBytes);
          Thread.Sleep(100);

          MBmaster.WriteMultipleRegister(writeID, unitS1, (ushort)SETPOINT_S4, setpointBytes);
          Thread.Sleep(100);

          MBmaster.WriteMultipleRegister(writeID, unitS1, (ushort)SETPOINT_S5, setpointBytes);
          Thread.Sleep(100);

        }
        catch (Exception ex) { ioController.LogMsg(string.Format("SendZeroTempSetpoints Error: {0}", ex.Message)); }
      }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="temps"></param>
    /// <returns></returns>
    private int[] FilterTemps(int[] temps)
    {
      // Works on a copy, so the caller's array is unchanged. The input needs at least five entries
      // or Array.Copy throws.
      int[] newTemps = new int[5];
      Array.Copy(temps, newTemps, 5);

      for (int i = 0; i < 5; i++)
      {
        // A reading more than 5 away from the last accepted value is replaced by it. With a last
        // value of 350, a reading of 357 returns 350 and raises the count, while 354 is kept and
        // resets the count to 0. The count is reset only inside this check, so once six
        // replacements in a row push it past 5, that sensor passes unfiltered for the life of the
        // instance.
        if (prvtemps[i] != 0 && (replaced[i] <= 5))
        {
          if (newTemps[i] > (prvtemps[i] + 5) || newTemps[i] < (prvtemps[i] - 5))
          {
            newTemps[i] = prvtemps[i];
            replaced[i] += 1;
            if (replaced[i] > 5) { ioController.LogMsg("[FilterTemps] : Filtered more then 5 times, check temperature controller"); }
          }
          else { replaced[i] = 0; }
        }
      }

      // If sensor 1 reads 0 or the -2 no-data value, the array is still returned but does not
      // become the new baseline.
      if (newTemps[0] == 0 || newTemps[0] == -2) { ioController.LogMsg("[FilterTemps] : Failed to filter temps, check temperature controller"); }
      else { Array.Copy(newTemps, prvtemps, 5); }

      return newTemps;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="temps"></param>
    /// <param name="strTemps"></param>
    /// <param name="sControllerTemp"></param>
    /// <returns></returns>
    public bool ReceiveTempStr(ref int[] temps, ref string[] strTemps, ref string sControllerTemp)
    {
      string cmd = string.Empty;
      string history = string.Empty;
      // Every slot starts at -2, the same no-data value the Modbus exception handler queues, so a
      // slot that is not parsed stays -2.
      int[] prv = new int[5]{-2,-2,-2,-2,-2};

      if (temperatureDevice == device.OMEGA)
      {
        try
        {
          // The Omega query is "L", the id and "T". A valid reply is exactly 28 characters and is
          // read in 4-character fields.
          cmd = string.Format("L{0,1}T", controllerID);
          history = ReceiveCommand(cmd);
          // The raw reply is handed back before validation, so the caller sees it even when the
          // reading is rejected or a field fails to parse.
          sControllerTemp = history;
          if (history != string.Empty && history.Length == 28)
          {
            // Fields are parsed at offsets 0, 4, 8 and so on into prv, one field per entry of the
            // caller's temps array, so "0350" becomes 350.
            for (int i = 0; i < 6 && i < temps.Length; i++)
            {
              prv[i] = Int32.Parse(history.Substring(i * 4, 4));
            }

            #region Added Code for Temperature Controller Log start.
            // temps is a ref parameter and is replaced here, so the caller gets a new array rather
            // than its own being filled.
            if (TempFilteringOn) { temps = FilterTemps(prv); }
            else { temps = prv; }
            #endregion

            // strTemps receives the raw text of six fields, so the caller's array needs at least
            // six entries.
            for (int i = 0; i < 6; i++)
            {
              strTemps[i] = history.Substring(i * 4, 4);
            }
            return true;
          }
          else
          {
            // With filtering on, the all -2 array goes through FilterTemps, which substitutes each
            // sensor's last accepted value while its count allows. With filtering off, temps is
            // left as passed in. Either way the method returns false.
            if (TempFilteringOn) { ioController.LogMsg(string.Format("[ReceiveTemps] data: {0}; INVALID/NO DATA RECEIVED!. APPLYING LAST READ.", history)); temps = FilterTemps(prv); }
            else { ioController.LogMsg(string.Format("[ReceiveTemps] data: {0}; INVALID/NO DATA RECEIVED!.", history)); }
          }
        }
        catch (Exception ex) { ioController.LogMsg(string.Format("[ReceiveTemps] data: {0}; Exception: {1}", history, ex.Message)); }
      }
      else
      {
        // Each read asks for 2 registers, which matches the 4-byte float the response handler
        // decodes.
        byte channelS1 = Convert.ToByte(0);
        byte bytecountS1 = Convert.ToByte(2);

        try
        {
          MBmaster.ReadInputRegister(readID = (ushort)ANALOG_INPUT_MOD3_S1, channelS1, (ushort)ANALOG_INPUT_MOD3_S1, (ushort)bytecountS1);
          Thread.Sleep(sleepTime);

          // The queue is drained and the last value wins. Each read has its sensor's register as
          // its id and replies to an earlier read are dropped, so a late reply can't shift onto
          // the next sensor.
          while (tcpData.Count > 0)
          {
            // If no matching reply arrives within sleepTime, the loop body never runs and temps[0]
            // and strTemps[0] keep the caller's values.
            temps[0] = (int)tcpData.Dequeue();
            strTemps[0] = string.Format("{0:0000}", temps[0]);
          }

          MBmaster.ReadInputRegister(readID = (ushort)ANALOG_INPUT_MOD3_S2, channelS1, (ushort)ANALOG_INPUT_MOD3_S2, (ushort)bytecountS1);
          Thread.Sleep(sleepTime);

          while (tcpData.Count > 0)
          {
            temps[1] = (int)tcpData.Dequeue();
            strTemps[1] = string.Format("{0:0000}", temps[1]);
          }

          MBmaster.ReadInputRegister(readID = (ushort)ANALOG_INPUT_MOD3_S3, channelS1, (ushort)ANALOG_INPUT_MOD3_S3, (ushort)bytecountS1);
          Thread.Sleep(sleepTime);

          while (tcpData.Count > 0)
          {
            temps[2] = (int)tcpData.Dequeue();
            strTemps[2] = string.Format("{0:0000}", temps[2]);
          }

          if (numberOfInputs > 3)  // check for 4th sensor.  S4 Modbus Register != 0.
          {
            MBmaster.ReadInputRegister(readID = (ushort)ANALOG_INPUT_MOD3_S4, channelS1, (ushort)ANALOG_INPUT_MOD3_S4, (ushort)bytecountS1);
            Thread.Sleep(sleepTime);

            while (tcpData.Count > 0)
            {
              temps[3] = (int)tcpData.Dequeue();
              strTemps[3] = string.Format("{0:0000}", temps[3]);
            }
          }

          if (numberOfInputs > 4)  // check for 5th sensor.  S5 Modbus Register != 0.
          {
            MBmaster.ReadInputRegister(readID = (ushort)ANALOG_INPUT_MOD6_S5, channelS1, (ushort)ANALOG_INPUT_MOD6_S5, (ushort)bytecountS1);
            Thread.Sleep(sleepTime);

            while (tcpData.Count > 0)
            {
              temps[4] = (int)tcpData.Dequeue();
              strTemps[4] = string.Format("{0:0000}", temps[4]);
            }
          }

          // All five strings are rebuilt from temps, so unread sensors 4 and 5 show whatever the
          // caller's temps held. Both arrays need at least five entries.
          strTemps[0] = string.Format("{0:0000}", temps[0]);
          strTemps[1] = string.Format("{0:0000}", temps[1]);
          strTemps[2] = string.Format("{0:0000}", temps[2]);
          strTemps[3] = string.Format("{0:0000}", temps[3]);
          strTemps[4] = string.Format("{0:0000}", temps[4]);

          prv = temps;
          // The five 4-digit strings are joined, so 350, 352, 349, 0, 0 gives
          // "03500352034900000000". A -2 formats as "-0002", which makes that field five
          // characters long.
          sControllerTemp = strTemps[0] + strTemps[1] + strTemps[2] + strTemps[3] + strTemps[4];
          return true;

        }
        catch (Exception ex) { ioController.LogMsg(string.Format("ReceiveTempString Error: {0}", ex.Message)); return false; }
      }
      // Reached on the Omega path when the reply was invalid or a field failed to parse.
      return false;
    }

    /// <summary>
    /// ReceiveSetpoints
    /// </summary>
    /// <returns></returns>
    public string ReceiveSetpoints()
    {

      // A register with no matching reply contributes "0000" to the joined Watlow result.
      string[] setpoints = new string[6] { "0000","0000","0000","0000", "0000","0000"};
      string cmd = string.Empty;
      if (temperatureDevice == device.OMEGA)
      {
        cmd = string.Format("L{0,1}B", controllerID);
        Console.WriteLine("ReceiveSetpoints: " + cmd);
        // For Omega the raw reply to "L", the id and "B" is returned unchanged. SendSetpoints
        // compares it with the 24 digits that follow its command prefix.
        cmd = ReceiveCommand(cmd);
      }
      else
      {
        byte unitS1 = Convert.ToByte(0);
        byte bytecountS1 = Convert.ToByte(2);

        try
        {
          MBmaster.ReadInputRegister(readID = (ushort)SETPOINT_S1, unitS1, (ushort)SETPOINT_S1, (ushort)bytecountS1);
          Thread.Sleep(sleepTime);

          while (tcpData.Count > 0)
          {
            setpoints[0] = string.Format("{0:0000}", (int)tcpData.Dequeue());
          }
                    
          MBmaster.ReadInputRegister(readID = (ushort)SETPOINT_S2, unitS1, (ushort)SETPOINT_S2, (ushort)bytecountS1);
          Thread.Sleep(sleepTime);

          while (tcpData.Count > 0)
          {
            setpoints[1] = string.Format("{0:0000}", (int)tcpData.Dequeue());
          }

          MBmaster.ReadInputRegister(readID = (ushort)SETPOINT_S3, unitS1, (ushort)SETPOINT_S3, (ushort)bytecountS1);
          Thread.Sleep(sleepTime);

          while (tcpData.Count > 0)
          {
            setpoints[2] = string.Format("{0:0000}", (int)tcpData.Dequeue());
          }

          MBmaster.ReadInputRegister(readID = (ushort)SETPOINT_S4, unitS1, (ushort)SETPOINT_S4, (ushort)bytecountS1);
          Thread.Sleep(sleepTime);

          while (tcpData.Count > 0)
          {
            setpoints[3] = string.Format("{0:0000}", (int)tcpData.Dequeue());
          }

          MBmaster.ReadInputRegister(readID = (ushort)SETPOINT_S5, unitS1, (ushort)SETPOINT_S5, (ushort)bytecountS1);
          Thread.Sleep(sleepTime);

          while (tcpData.Count > 0)
          {
            setpoints[4] = string.Format("{0:0000}", (int)tcpData.Dequeue());
          }


          //Watlow AS4 has 5 sensors.  5th reserved for pressure (reads unused modbus registers).
          cmd= setpoints[0] + setpoints[1] + setpoints[2] + setpoints[3] + setpoints[4];

        }
        catch (Exception ex) { ioController.LogMsg(string.Format("ReceiveSetpoints Error: {0}", ex.Message)); }
      }
      // On Watlow the result is empty if any read throws, because cmd is assigned only after all
      // five reads. On Omega, the not-open exception from ReceiveCommand is not caught here.
      return cmd;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="ex"></param>
    private void HandleException(Exception ex)
    {
      // Records the message so later not-open exceptions can quote it. The user sees a dialog only
      // when the message is exactly "Port Open Failure".
      lastExceptionMsg = string.Format("[Exception] RS232 Config File: {0}; Message: {1}",
                                       RS232ConfigFilePath, ex.Message);

      if (ex.Message == "Port Open Failure")
      {
        MessageBox.Show("Comm Port Open Failure! The Comm Port Specified in the Config File Does Not Exist. The Program Will Be Aborted!",
                        "ERROR");
      }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="cmd"></param>
    private void SendCommand(string cmd)
    {
      // Throws instead of sending when the port's shared open flag is false. The message carries
      // InitCommOkay and the last recorded exception.
      if (!dic_rscomm.isRS232CommOpen(CommunicationPort))
      {
        throw new Exception(string.Format("[SendCommand] RS232 Communication is not open. InitCommOkay: {0}; Last Error: {1}",
                                          InitCommOkay.ToString(), lastExceptionMsg));
      }

      string msg = string.Format("TempControllerRS232({1})::SendCommand[{0}]", cmd, CommunicationPort);
      ioController.LogMsg(msg);

      rscomm.Send(cmd);
      Thread.Sleep(100);
      // Any reply text gathered in the 100 ms after sending is discarded along with the buffer-end
      // flag, so SendCommand never yields a reply.
      rscomm.RespondStatus = string.Empty;
      rscomm.IsBufferEnd = false;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="cmd"></param>
    /// <returns></returns>
    private string ReceiveCommand(string cmd)
    {
      string msg;

      string responseStr = string.Empty;

      if (!dic_rscomm.isRS232CommOpen(CommunicationPort))
      {
        throw new Exception(string.Format("[ReceiveCommand] RS232 Communication is not open. InitCommOkay: {0}; Last Error: {1}",
                                          InitCommOkay.ToString(), lastExceptionMsg));
      }

      msg = string.Format("TempControllerRS232({1})::ReceiveCommand[{0}]", cmd, CommunicationPort);
      ioController.LogMsg(msg);

      rscomm.Send(cmd);
      Thread.Sleep(100);
      // The reply is whatever RespondStatus holds after a fixed 100 ms wait; nothing here waits
      // for IsBufferEnd.
      responseStr = rscomm.RespondStatus;

      msg = string.Format("TempControllerRS232({1})::ReceiveCommandData[{0}]", responseStr, CommunicationPort);
      ioController.LogMsg(msg);

      // Both fields are cleared after reading, so the next exchange on this shared port starts
      // empty.
      rscomm.RespondStatus = string.Empty;
      rscomm.IsBufferEnd = false;
      return responseStr;
    }

    #endregion

    #region MBmaster_OnResponseData and MBmaster_OnException
    /// <summary>
    /// 
    /// </summary>
    /// <param name="ID"></param>
    /// <param name="unit"></param>
    /// <param name="function"></param>
    /// <param name="values"></param>
    private void MBmaster_OnResponseData(ushort ID, byte unit, byte function, byte[] values)
    {
      string str; 
      int val = 0;
      int return_val = -2;
      // Sized for the single 4-byte float a 2-register read returns. A shorter reply leaves the
      // remaining bytes at 0.
      byte[] read_val = new byte[4];
      for (val = 0; val <= values.GetUpperBound(0); val++)
      {
        // Each byte is converted to hex text and parsed back, which leaves its value unchanged.
        str = values[val].ToString("X");

        switch (str.Length)
        {
          case 1:
            read_val[val] = byte.Parse(str[0].ToString(), System.Globalization.NumberStyles.HexNumber);
            break;
          case 2:
            read_val[val] = byte.Parse(str[0].ToString() + str[1].ToString(), System.Globalization.NumberStyles.HexNumber);
            break;
          case 3:
            read_val[val] = byte.Parse(str[0].ToString() + str[1].ToString() + str[2].ToString(), System.Globalization.NumberStyles.HexNumber);
            break;
        }
      }

      // Reversing puts the big-endian register bytes into BitConverter's order, so 43 AF 00 00
      // decodes to 350.0 and then to 350.
      Array.Reverse(read_val);
      // Convert.ToInt32 rounds to the nearest integer with halves going to even, so 350.5 gives
      // 350 and 351.5 gives 352.
      return_val = Convert.ToInt32(BitConverter.ToSingle(read_val, 0));
      // Write replies with id 8 and late read replies fail the id check and are discarded.
      if (tcpData != null && ID == readID) { tcpData.Enqueue(return_val); }
      Application.DoEvents();
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="id"></param>
    /// <param name="unit"></param>
    /// <param name="function"></param>
    /// <param name="exception"></param>
    private void MBmaster_OnException(ushort id, byte unit, byte function, byte exception)
    {
      string exceptionMsg = string.Empty;

      switch (exception)
      {
        // Exception code 1 enqueues -2 as a no-data reading instead of logging an error, so the
        // waiting read records -2; after Close there is no queue.
        case 0x01: 
          if (tcpData != null && id == readID) { tcpData.Enqueue(-2); }
          break;
        // Codes 2 to 5, 0x0A and 0xFD to 0xFF are logged as errors. Any code not listed produces
        // no log and no queued value.
        case 0x02: exceptionMsg = "Modbus error: Illegal data adress!"; break;
        case 0x03: exceptionMsg = "Modbus error: Illegal data value!"; break;
        case 0x04: exceptionMsg = "Modbus error: Slave device failure!"; break;
        case 0x05: exceptionMsg = "Modbus error: Acknowledge!"; break;
        case 0x0A: exceptionMsg = "Modbus error: Gateway path unavailbale!"; break;
        case 0xFF: exceptionMsg = "Modbus error: Slave timed out!"; break;
        case 0xFE: exceptionMsg = "Modbus error: Connection is lost!"; break;
        case 0xFD: exceptionMsg = "Modbus error: Not connected!"; break;
      }

      if (exceptionMsg != string.Empty)
      {
        string exceptionCode = exceptionMsg + ":" + id + ":" + unit + ":" + function;
        Logger.WriteAsError("Modbus slave exception: " + exceptionCode);
        // Lost-connection and not-connected codes raise the static CommOpenFailure. Illegal
        // address, illegal value and timeout also show a dialog naming the oven, while codes 4, 5
        // and 0x0A are only logged.
        switch (exception)
        {
          case (0xFD): CommOpenFailure = true; break;
          case (0xFE): CommOpenFailure = true; break;
          case (0x02): MessageBox.Show(_OvenName + " temperature controller " + exceptionMsg, "Modbus slave exception"); break;
          case (0x03): MessageBox.Show(_OvenName + " temperature controller " + exceptionMsg, "Modbus slave exception"); break;
          case (0xFF): MessageBox.Show(_OvenName + " temperature controller " + exceptionMsg, "Modbus slave exception"); break;
        }
      }
    }
    #endregion
  }
  #endregion
}
