// Plain stand-in for the ERP's SDK (namespaces InsERT.Mox.*), which these machines lack.
// Only the types and members that the project's files call, written from those calls; members do
// the least that compiles. Namespaces that the files only import hold an empty marker.
using System;
using System.Collections.Generic;
using System.Linq;

namespace InsERT.Mox.ObiektyBiznesowe
{
    public interface IObiektBiznesowy : IDisposable
    {
        bool Zapisz();
        IEnumerable<InsERT.Mox.Validation.DataError> Bledy { get; }
    }

    public interface IObiektBiznesowy<TDane> : IObiektBiznesowy
    {
        TDane Dane { get; }
    }

    public interface IDane<TDane>
    {
        IQueryable<TDane> Wszystkie(params string[] sciezki);
    }

    public interface IObiektyBiznesowe<TDane, TZbior> where TZbior : IDane<TDane>
    {
        TZbior Dane { get; }
    }

    public interface IObiektyBiznesowe<TObiekt, TDane, TZbior> : IObiektyBiznesowe<TDane, TZbior>
        where TObiekt : IObiektBiznesowy<TDane> where TZbior : IDane<TDane>
    {
        TObiekt Znajdz(TDane dane);
        TObiekt Utworz();
    }
}

namespace InsERT.Mox.Validation
{
    public enum DataErrorSeverity { }

    /// <summary>One error of a business object; MemberErrors holds the errors per member name.</summary>
    public class DataError
    {
        public string Message { get; set; }
        public DataErrorSeverity Severity { get; set; }
        public IDictionary<string, IList<DataError>> MemberErrors { get; } = new Dictionary<string, IList<DataError>>();
    }
}

namespace InsERT.Mox.DatabaseAccess
{
    [Flags]
    public enum DbConnectionFlags { IntegratedSecurity = 1, UseSqlNativeClient = 2 }
}

namespace InsERT.Mox.Core { internal static class Przestrzen { } }
namespace InsERT.Mox.ObjectModel { internal static class Przestrzen { } }
namespace InsERT.Mox.BusinessObjects { internal static class Przestrzen { } }
namespace InsERT.Mox.ExtensionMethods { internal static class Przestrzen { } }
namespace InsERT.Mox.Ensemble { internal static class Przestrzen { } }
namespace InsERT.Mox.Narzedzia.BMF { internal static class Przestrzen { } }
