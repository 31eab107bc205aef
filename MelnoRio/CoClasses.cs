using System.Runtime.InteropServices;

namespace MelnoRio
{
	/// <summary>
	/// The coclass interfaces: each stands for its XxxClass, carries no member of its own and has
	/// the GUID of the default interface, the first one that XxxClass lists (and its event
	/// interface, where XxxClass has a source interface).
	/// </summary>
	[ComImport, Guid("9AEDDD2A-3098-4474-BA75-4500D0F29A1F"), CoClass(typeof(AdoSessionClass))]
	public interface AdoSession : IAdoSession
	{
	}

	/// <summary>
	/// Application is the only interface here that also lists _IProgressEvents_Event, so progress
	/// events can be wired on an Application reference without a cast.
	/// </summary>
	[ComImport, Guid("31B87CF8-92E3-4912-9472-2AB270A56CC6"), CoClass(typeof(ApplicationClass))]
	public interface Application : IApplication, _IProgressEvents_Event
	{
	}

	/// <summary>
	/// ServerCollection adds the collection events; the other collection interfaces below list
	/// their default interface only.
	/// </summary>
	[ComImport, Guid("DA20AF46-580C-444D-ABE9-7B16582CB86B"), CoClass(typeof(ServerCollectionClass))]
	public interface ServerCollection : IServerCollection, _ICollectionEvents_Event
	{
	}

	/// <summary>
	/// With CoClass, new DictionaryCollection() compiles, creates DictionaryCollectionClass and
	/// returns it as this interface. The same holds for every interface in this file.
	/// </summary>
	[ComImport, Guid("DF6FCD91-2722-4853-9440-043B841AB153"), CoClass(typeof(DictionaryCollectionClass))]
	public interface DictionaryCollection : IDictionaryCollection
	{
	}

	[ComImport, Guid("BF65E084-3CC0-465F-BB59-77AEF1AC2B6B"), CoClass(typeof(LinkCollectionClass))]
	public interface LinkCollection : ILinkCollection
	{
	}

	[ComImport, Guid("F176AF44-F2B5-48D1-B7E8-242081D3E2D3"), CoClass(typeof(ConstCollectionClass))]
	public interface ConstCollection : IConstCollection
	{
	}

	[ComImport, Guid("AD846033-E922-49F6-A077-12DB44CA22EE"), CoClass(typeof(StempelClass))]
	public interface Stempel : IStempel
	{
	}

	[ComImport, Guid("25EA395D-34DB-4B1F-A68B-BA11047BCCA9"), CoClass(typeof(ScriptRunnerClass))]
	public interface ScriptRunner : IScriptRunner
	{
	}

	[ComImport, Guid("98D8A669-9D9A-4582-86D2-2148F075AA78"), CoClass(typeof(PrintToolClass))]
	public interface PrintTool : IPrintTool
	{
	}

	[ComImport, Guid("989C2EFE-D47F-4FC1-9496-B55E8EBA3518"), CoClass(typeof(PeriodExtClass))]
	public interface PeriodExt : IPeriodExt
	{
	}

	[ComImport, Guid("9BE1537F-39D6-4D61-9129-8236C3E54EA2"), CoClass(typeof(MonthYearExtClass))]
	public interface MonthYearExt : IMonthYearExt
	{
	}

	[ComImport, Guid("A5809F3B-F2B9-4F6D-B66E-A5A7377B3CB4"), CoClass(typeof(ParametryOperatoraClass))]
	public interface ParametryOperatora : IParametryOperatora
	{
	}

	[ComImport, Guid("FF3A4D70-9CD2-4D44-9A9F-6D4E8025450B"), CoClass(typeof(ParametryAutoWykonFunDodClass))]
	public interface ParametryAutoWykonFunDod : IParametryAutoWykonFunDod
	{
	}
}
