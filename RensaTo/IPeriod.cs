using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RensaTo
{
	/// <summary>
	/// The interfaces of PeriodClass and PeriodsClass (ICDNLib.cs), with the members
	/// those classes implement. The files give no GUIDs for them: the ones below are made up.
	/// IPeriod's DispIds are not given either, so its members carry none.
	/// </summary>
	[ComImport]
	[Guid("00000000-0000-0000-0000-00000000AA01")] // made up: the files give no GUID
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IPeriod
	{
		/// <summary>
		/// Calls through this interface go by vtable slot in declaration order, so members must not
		/// be reordered or inserted. IsEmpty comes back as an int, so test it against zero rather
		/// than for one particular true value.
		/// </summary>
		int IsEmpty { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		DateTime From { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		DateTime To { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string ToString([In, MarshalAs(UnmanagedType.BStr)] string _bstrFormat = "");

		/// <summary>
		/// Takes a single period, while IPeriods.Intersection takes any IDispatch object instead.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IPeriod Intersection([In, MarshalAs(UnmanagedType.Interface)] IPeriod pPer);

		/// <summary>
		/// Contain and ContainDate return an int flag, not a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Contain([In, MarshalAs(UnmanagedType.Interface)] IPeriod pPer);

		MonthYear MonthYear { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// bFlat is a plain int flag, so any nonzero value crosses unchanged.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Periods NewPeriods([In] int bFlat);

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string AdoFilter([In, MarshalAs(UnmanagedType.BStr)] string sField);

		[MethodImpl(MethodImplOptions.InternalCall)]
		int ContainDate([In] DateTime date);

		int Dni { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	/// <summary>
	/// The default interface of PeriodClass: its public members.
	/// </summary>
	[ComImport]
	[Guid("00000000-0000-0000-0000-00000000AA02")] // made up: the files give no GUID
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IPeriodObj
	{
		/// <summary>
		/// Late-bound callers reach these members by DispId, so each number must stay as declared.
		/// Renaming a member does not change which call it makes.
		/// </summary>
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string ToString([In, MarshalAs(UnmanagedType.BStr)] string _bstrFormat = "");
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IPeriod Intersection([In, MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Contain([In, MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Periods NewPeriods([In] int bFlat);
		[DispId(8)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string AdoFilter([In, MarshalAs(UnmanagedType.BStr)] string sField);
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int ContainDate([In] DateTime date);
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetMonth([In] int iMonth, [In] int iYear);
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetYear([In] int iYear);
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetRange([In] DateTime _dOd, [In] DateTime _dDo);
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetPeriod([In, MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
		/// <summary>
		/// Returns IPeriod, which lacks Empty and the Set members, so changing the copy needs a
		/// cast to IPeriodObj.
		/// </summary>
		[DispId(15)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IPeriod Copy();
	}

	[ComImport]
	[Guid("00000000-0000-0000-0000-00000000AA03")] // made up: the files give no GUID
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IPeriods : System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 is DISPID_NEWENUM. The new modifier hides IEnumerable.GetEnumerator, so
		/// foreach gets the component's enumerator wrapped by the marshaler.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new System.Collections.IEnumerator GetEnumerator();
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Period NewPeriod();
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Periods Copy();
		/// <summary>
		/// Add, AddBreak, Remove and the set operations all return Periods, so calls can be chained
		/// on the result.
		/// </summary>
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Periods Add([In, MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Periods AddBreak([In] DateTime _date);
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Periods Remove([In] int iIndex);
		/// <summary>
		/// The argument is marshaled as IDispatch, so the compiler does not check its type; whether
		/// it holds periods is decided by the component.
		/// </summary>
		[DispId(15)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Periods Delete([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);
		[DispId(16)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Periods Union([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Periods Intersection([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);
		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Contain([In, MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Periods Exclude([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);
		[DispId(20)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string ToString([In, MarshalAs(UnmanagedType.BStr)] string _bstrFormat = "");
		[DispId(21)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Periods BreakByMonths();
		[DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int ContainDate([In] DateTime date);
	}
}
