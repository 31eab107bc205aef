/*
 * Dual COM interface for money arithmetic. Amounts cross as OLE Currency and times as OLE DATE,
 * and all four methods return their result directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RensaTo
{
	[ComImport]
	[Guid("8F63F907-9ADC-411D-9750-D9AE8D0C6025")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ILibrary
	{
		/// <summary>
		/// Currency keeps four decimal places, so a decimal such as 1.23456 cannot pass through
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal MulTime([In] DateTime dTime, [In] double dCurrPerTime);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		double DivTime([In] DateTime dTime, [In, MarshalAs(UnmanagedType.Currency)] decimal cKwota);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal Min([In, MarshalAs(UnmanagedType.Currency)] decimal cKwota1, [In, MarshalAs(UnmanagedType.Currency)] decimal cKwota2);

		/// <summary>
		/// Max has the same signature as Min; only the DispId differs.
		/// </summary>
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Currency)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		decimal Max([In, MarshalAs(UnmanagedType.Currency)] decimal cKwota1, [In, MarshalAs(UnmanagedType.Currency)] decimal cKwota2);
	}
}
