/*
 * Runs a fixed chain of calls on other types once, the first time PageLoader's statics are
 * touched, and exposes a private static PageLoader slot. The static constructor calls FindWrapper,
 * then RemovePage, CountPage and MapPage, each forwarding one call. FlushPage tests the slot for
 * null and CheckPage returns it.
 */
using alvonor;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Concurrent;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

internal class PageLoader
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	static PageLoader()
	{
		Database.CollectionEntry.FindWrapper();
		PageLoader.RemovePage();
		PageLoader.CountPage();
		PageLoader.MapPage();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RemovePage()
	{
		Database.CollectionEntry.PrepareWrapper();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void CountPage()
	{
		Database.CollectionEntry.SearchWrapper();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void MapPage()
	{
		Composer.RulesWrapper.TestDecorator();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool FlushPage()
	{
		// True while ResolvePage still holds its default null.
		return PageLoader.ResolvePage == null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static PageLoader CheckPage()
	{
		return PageLoader.ResolvePage;
	}

	private static PageLoader ResolvePage;
}
