/*
 * Holds fixed install paths for the two gclib DLLs and three static string-to-int dictionaries,
 * which stay null until other code assigns them.
 */
using System.Collections.Generic;

public static class LibraryPath
{
 public const string GclibDllPath_  = @"C:\Program Files (x86)\Generation GloveBox\gclib.dll";
 public const string GcliboDllPath_ = @"C:\Program Files (x86)\Generation GloveBox\gclibo.dll";
}



class TemplateDictionaries
{
 internal static Dictionary <string, int> firstValues;
 internal static Dictionary <string, int> secondValues;
 internal static Dictionary <string, int> thirdValues;
}
