/*
 * Holds static settings for the glovebox status form: a pressure unit, a generation label and
 * paths to XML data files beside the executable. It also has helpers that send an oven's
 * door-opening temperature limit to its controller and that check arrays of RS232 temperature
 * fields. Those checks reject an array whose first six fields are all zero or whose
 * internal-temperature field contains F3.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;



namespace SELLALIX
{
    public partial class GloveboxStatusForm : Form
    {

        #region singleton, constructor

        static GloveboxStatusForm SingletonForm = null;
        public static string pressType = "Torr";

        



        /// <summary>
        /// 데이터 파일 경로 변수
        /// </summary>



        private static readonly string EnvSettingsFileName = @"EnvironmentSettings.xml";
        /// <summary>
        /// Each path is built once, at type initialization, from Application.StartupPath, so the
        /// XML files are found in the executable's folder whatever the working directory.
        /// </summary>
        private static readonly string EnvSettingsFilePath = string.Format(@"{0}\{1}", Application.StartupPath, EnvSettingsFileName);
        private static readonly string OvenScheduleXmlFileName = @"OvenScheduleDS.xml";
        private static readonly string OvenScheduleXmlFilePath = string.Format(@"{0}\{1}", Application.StartupPath, OvenScheduleXmlFileName);
        private static readonly string PumpDownScheduleXmlFileName = @"PumpDownScheduleDS.xml";
        private static readonly string PumpDownScheduleXmlFilePath = string.Format(@"{0}\{1}", Application.StartupPath, PumpDownScheduleXmlFileName);
        private static readonly string EnvCalibrationXmlFilePath = Application.StartupPath + @"\EnvCalibrationDS.xml";
        public static readonly string GloveboxSettigsXmlFilePath = Application.StartupPath+ @"\GloveboxSettingsDS.xml";

        public static string genVersion = "Gen6";
        #endregion singleton, constructor


        /// <summary>
        /// 오븐 내부 온도에 ini에 저장된 MaxOpeningDoorTemp값을 적용한다.
        /// </summary>
        /// <param name="oven"></param>
        void setMaxOpeningDoorTemp(OvenRegion oven)
        {
            string outMsg = string.Empty;

            // Without chamber info there is no limit to send, so the method returns without
            // contacting the controller.
            if (oven.chamberInfo == null) return;

            try
            {
                // The limit is substituted into the oven's threshold command template and sent
                // through that oven's IO controller.
                oven.ioController.DMCCommand(string.Format(oven.cmds.VAR_OVEN_TEMP_THRESHOLD, oven.chamberInfo.MaxOpeningDoorTemp), out outMsg);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns false when fields 0 to 5 are each exactly "0000". An array with fewer than six
        /// fields raises an exception, which is caught and also gives false.
        /// </summary>
        bool ValidateRS232(string[] strTemps)
        {
            bool returnVal = true;

            try
            {

                if (strTemps[0] == "0000" && strTemps[1] == "0000" && strTemps[2] == "0000" && strTemps[3] == "0000" && strTemps[4] == "0000" && strTemps[5] == "0000")
                {
                    returnVal = false;
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

            return returnVal;
        }

        bool ValidateAnomalyTempStr(string[] strTemps)
        {
            bool returnVal = true;

            //strTemps[5] 내부 온도
            try
            {

                // A match anywhere in field 5 rejects it, so "12F3" gives false just like "03F3".
                // A null or short array is caught and also gives false.
                if (strTemps[5] == "03F3" || strTemps[5] == "F3B3" || strTemps[5].IndexOf("F3") > -1)
                {
                    returnVal = false;
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

            return returnVal;
        }

    }
}
