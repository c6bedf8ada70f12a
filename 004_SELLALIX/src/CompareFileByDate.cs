using System;
using System.IO;
using System.Collections;
namespace SELLALIX
{
    public class CompareFileByDate : IComparer
    {
        /// <summary>
        /// Orders file paths by creation time, oldest first. Both arguments must be strings; any
        /// other type throws InvalidCastException.
        /// </summary>
        int IComparer.Compare(Object a, Object b)
        {
            FileInfo a1 = new FileInfo((string)a);
            FileInfo b1 = new FileInfo((string)b);

            DateTime aDate = a1.CreationTime;
            DateTime bDate = b1.CreationTime;

            return DateTime.Compare(aDate, bDate);
        }
    }
}
