/*
 * Orders file paths by the creation time of the files they name, earliest first.
 */
using System;
using System.IO;
using System.Collections;
namespace SELLALIX
{
    public class CompareFileByDate : IComparer
    {
        int IComparer.Compare(Object a, Object b)
        {
            // Both arguments must be path strings, or the cast or FileInfo constructor throws.
            FileInfo aFile = new FileInfo((string)a);
            FileInfo bFile = new FileInfo((string)b);

            DateTime aDate = aFile.CreationTime;
            DateTime bDate = bFile.CreationTime;

            return DateTime.Compare(aDate, bDate);
        }
    }
}
