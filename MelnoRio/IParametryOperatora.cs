/*
 * Declares a dual COM interface whose only member, ResetParam, takes no arguments and has DispId
 * 0x7cf (1999), as in IParametryAutoWykonFunDod.
 */
namespace MelnoRio
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("A5809F3B-F2B9-4F6D-B66E-A5A7377B3CB4")]
    public interface IParametryOperatora
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7cf)]
        void ResetParam();
    }
}
