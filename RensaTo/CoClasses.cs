using System.Runtime.InteropServices;

namespace RensaTo
{
	/// <summary>
	/// The coclass interfaces: each stands for its XxxClass, carries no member of its own and has
	/// the GUID of the default interface, the first one that XxxClass lists. The adapters list
	/// IProvideClassInfo first and add their event interface.
	/// </summary>
	[ComImport]
	[Guid("CD0F088D-91BE-435F-8156-6A2178817629")]
	[CoClass(typeof(DictionaryClass))]
	public interface Dictionary : IDictionary
	{
	}

	[ComImport]
	[Guid("DE8FD1F1-8447-44B7-83BB-8CB02FB1C4A8")]
	[CoClass(typeof(EnumeratorClass))]
	public interface Enumerator : IEnumerator
	{
	}

	[ComImport]
	[Guid("8F63F907-9ADC-411D-9750-D9AE8D0C6025")]
	[CoClass(typeof(LibraryClass))]
	public interface Library : ILibrary
	{
	}

	[ComImport]
	[Guid("E4EB0367-7FCB-4B70-B8A6-61B52DD6EA3E")]
	[CoClass(typeof(MatrixClass))]
	public interface Matrix : IMatrix
	{
	}

	[ComImport]
	[Guid("F7D5D6AB-1729-4CCC-9DA2-48B884789ABF")]
	[CoClass(typeof(MonthYearClass))]
	public interface MonthYear : IMonthYear
	{
	}

	[ComImport]
	[Guid("00000000-0000-0000-0000-00000000AA02")] // made up, as IPeriodObj's
	[CoClass(typeof(PeriodClass))]
	public interface Period : IPeriodObj
	{
	}

	[ComImport]
	[Guid("00000000-0000-0000-0000-00000000AA03")] // made up, as IPeriods'
	[CoClass(typeof(PeriodsClass))]
	public interface Periods : IPeriods
	{
	}

	[ComImport]
	[Guid("00000000-0000-0000-0000-00000000AA05")] // made up, as IRecordsetState's
	[CoClass(typeof(RecordsetStateClass))]
	public interface RecordsetState : IRecordsetState
	{
	}

	[ComImport]
	[Guid("00000000-0000-0000-0000-00000000AA04")] // made up, as ITrace's
	[CoClass(typeof(TraceClass))]
	public interface Trace : ITrace
	{
	}

	[ComImport]
	[Guid("B196B283-BAB4-101A-B69C-00AA00341D07")]
	[CoClass(typeof(ProgressAdapterClass))]
	public interface ProgressAdapter : IProvideClassInfo, _IProgressEvents_Event
	{
	}

	[ComImport]
	[Guid("B196B283-BAB4-101A-B69C-00AA00341D07")]
	[CoClass(typeof(InsectAdapterClass))]
	public interface InsectAdapter : IProvideClassInfo, _IInsectEvents_Event
	{
	}

	[ComImport]
	[Guid("B196B283-BAB4-101A-B69C-00AA00341D07")]
	[CoClass(typeof(DisplayAdapterClass))]
	public interface DisplayAdapter : IProvideClassInfo, _IDisplayEvents_Event
	{
	}
}
