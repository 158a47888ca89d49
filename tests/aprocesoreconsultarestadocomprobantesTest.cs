/*
 * Tests the procedure's entry points against config files written to the working directory,
 * setting the static Config.ConfigFileName before the runtime reads it, and checks whether a
 * caller's data stores stay loaded after a run.
 */
namespace GeneXus.Programs
{
	using System;
	using System.IO;
	using GeneXus.Application;
	using GeneXus.Data.NTier;
	using Xunit;
	// One class: the runtime's config is static, so the tests must not run in parallel.
	public class aprocesoreconsultarestadocomprobantesTest
	{
		static string WriteConfig( string dataStoreCount )
		{
			// Naming the file after the count gives "1" and "x" separate files, each overwritten
			// on every run.
			string file = Path.GetFullPath( dataStoreCount + ".config");
			File.WriteAllText( file, "<configuration><appSettings><add key=\"DataStore-Count\" value=\"" + dataStoreCount + "\"/><add key=\"DataStore1\" value=\"Default\"/></appSettings></configuration>");
			return file;
		}

		static IGxContext CallerContext( )
		{
			// This must come before LoadDataStores, because without an existing file GetValueOf
			// finds nothing and the context gets no data stores.
			GeneXus.Configuration.Config.ConfigFileName = WriteConfig( "1");
			IGxContext context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			return context;
		}

		[Fact]
		public void MainExitsZeroWhenItRanAndOneWhenItFailed( )
		{
			Assert.Equal( 0, aprocesoreconsultarestadocomprobantes.Main( new[] { "\\config:" + WriteConfig( "1"), "7", "15/01/2026", "42" }));
			// int.Parse cannot read the count "x", and the test expects exit code 1.
			Assert.Equal( 1, aprocesoreconsultarestadocomprobantes.Main( new[] { "\\config:" + WriteConfig( "x"), "7", "15/01/2026", "42" }));
		}

		[Fact]
		public void ExecuteLeavesTheCallersDataStoresOpenAndClosesItsOwn( )
		{
			IGxContext context = CallerContext( );
			new aprocesoreconsultarestadocomprobantes( context).executeCmdLine( new[] { "7", "15/01/2026", "42" });
			Assert.NotEmpty( context.DataStores);
			// The test expects this constructor to load stores from the config file that
			// CallerContext left set.
			aprocesoreconsultarestadocomprobantes procedure = new aprocesoreconsultarestadocomprobantes( );
			Assert.NotEmpty( procedure.context.DataStores);
			procedure.execute( 7, new DateTime( 2026, 1, 15), 42);
			// An empty list is what GxContext.CloseConnections leaves.
			Assert.Empty( procedure.context.DataStores);
		}

		[Fact]
		public void ExecuteSubmitReturnsAndLeavesTheCallersDataStoresOpen( )
		{
			IGxContext context = CallerContext( );
			new aprocesoreconsultarestadocomprobantes( context).executeSubmit( 7, new DateTime( 2026, 1, 15), 42);
			Assert.NotEmpty( context.DataStores);
		}
	}
}
