using System;
using System.Windows.Forms;
using System.Reflection;

namespace BribeTix
{
    // An Extensions to that allows the datagridview to be double buffered 
    // which in turn will reduce flickering. The default value is false 
    // This method should be called within the constructor
    static public class ExtensionMethods
    {
        public static void DoubleBuffered(this DataGridView dgv, bool setting)
        {
            Type dgvType = dgv.GetType();
            // DoubleBuffered is a protected property on Control, so it can only be reached through
            // reflection with NonPublic binding flags.
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered",
                BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(dgv, setting, null);
        }
    }
}
