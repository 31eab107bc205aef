/*
 * Declares a dual COM interface with one argument-free call, ResetParam, at DispId 0x7cf (1999).
 * IParametryOperatora uses the same DispId.
 */
namespace MelnoRio
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("FF3A4D70-9CD2-4D44-9A9F-6D4E8025450B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IParametryAutoWykonFunDod
    {
        [DispId(0x7cf), MethodImpl(MethodImplOptions.InternalCall)]
        void ResetParam();
    }
}
