using System.Runtime.CompilerServices;

// The program reads the integration file through the internal FileHandler classes.
[assembly: InternalsVisibleTo("SM8000")]
[assembly: InternalsVisibleTo("Tests")]
