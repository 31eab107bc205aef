using System.Collections.Generic;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.Validation;

namespace SyteTor
{
    static class Rozszerzenia
    {
        /// <summary>
        /// The errors of a business object and of its members, each with its severity, as
        /// nexoDoc.ZwrocBlad reads them when the first member error gives no key.
        /// </summary>
        public static BladInfo[] PodajBledy(InsERT.Moria.Sfera.Uchwyt sfera, IObiektBiznesowy obiekt)
        {
            List<BladInfo> bledy = new List<BladInfo>();
            foreach (DataError b in obiekt.Bledy)
            {
                bledy.Add(new BladInfo(b.Message, b.Severity));
                foreach (KeyValuePair<string, IList<DataError>> pole in b.MemberErrors)
                    foreach (DataError bp in pole.Value)
                        bledy.Add(new BladInfo(bp.Message, bp.Severity));
            }
            return bledy.ToArray();
        }
    }
}
