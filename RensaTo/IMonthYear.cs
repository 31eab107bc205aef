/*
 * Dual COM interface whose Next and Previous return further MonthYear objects and whose Compare
 * takes one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RensaTo
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("F7D5D6AB-1729-4CCC-9DA2-48B884789ABF")]
	public interface IMonthYear
	{
		/// <summary>
		/// new hides object.ToString, as in IMatrixRow.
		/// </summary>
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new string ToString();

		/// <summary>
		/// When iValue is omitted the C# compiler passes the default 1, so Next() and Next(1) are
		/// the same call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		MonthYear Next([In] short iValue = 1);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		MonthYear Previous([In] short iValue = 1);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Today();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		int Compare([In, MarshalAs(UnmanagedType.Interface)] MonthYear pVal);
	}
}
