using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("IrisController")]
[assembly: InternalsVisibleTo("IrisTests")]
