/*
 * Dual cursor interface with two void methods; because ComImport methods turn a failing HRESULT
 * into an exception, errors surface as exceptions rather than results.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace RensaTo
{

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("DE8FD1F1-8447-44B7-83BB-8CB02FB1C4A8")]
	public interface IEnumerator
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void MoveNext();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void MoveFirst();
	}
}
