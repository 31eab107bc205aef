// Plain stand-in for the ERP's SDK (namespaces InsERT.VirtualTables.*), which these machines lack.
// The project's files only import these namespaces; each holds an empty marker so that the imports compile.
namespace InsERT.VirtualTables.Rewriting { internal static class Przestrzen { } }

namespace InsERT.VirtualTables.Integration { internal static class Przestrzen { } }
