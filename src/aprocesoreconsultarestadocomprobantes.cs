/*
 * Runs a procedure that takes a company id, a registration date and a header id from the command
 * line, from a caller that shares its context, or queued on the thread pool. Each entry point
 * stores the three values in the private fields, resets the error code through initialize, then
 * calls executePrivate, whose only step is cleanup: it closes cursors, closes connections when the
 * instance owns its context, and exits.
 */
namespace GeneXus.Programs {
	using System;
	using System.Collections;
	using System.Threading;
	using GeneXus.Application;
	using GeneXus.Attributes;
	using GeneXus.Cryptography;
	using GeneXus.Data;
	using GeneXus.Data.NTier;
	using GeneXus.Procedure;
	using GeneXus.Reorg;
	using GeneXus.Resources;
	using GeneXus.Security;
	using GeneXus.Utils;
	using GeneXus.Web;
	using GeneXus.Web.Security;
	public class aprocesoreconsultarestadocomprobantes : GXProcedure
	{
		public static int Main( string[] args )
		{
			ArrayList filteredArgs = new ArrayList();
			foreach (var arg in args)
			{
				// An argument starting with \config: sets the configuration file to the text after
				// its 8-character prefix and is dropped, so positional indexes count only the
				// other arguments.
				if (arg.StartsWith("\\config:"))
				{
					GeneXus.Configuration.Config.ConfigFileName = arg.Substring(8);
				}
				else
				{
					filteredArgs.Add(arg);
				}
			}
			args = (String[])(filteredArgs.ToArray(typeof(string)));
			{
				try 
					{ 
					IGxContext gxContext = new GxContext( );
					long AV9EmpresaId = 0;
					DateTime AV8FEFEchaAlta = DateTime.MinValue;
					long AV10FECabId = 0;
					// A missing argument keeps its default: 0 for the ids and DateTime.MinValue
					// for the date. Ids parse with "." as the decimal separator and the long cast
					// truncates them, so "12.9" gives 12.
					if ( args.Length > 0 )
					{
						AV9EmpresaId  = (long)(NumberUtil.Val( args[0], "."));
					}
					if ( args.Length > 1 )
					{
						AV8FEFEchaAlta  = gxContext.localUtil.CToD( args[1], 2);
					}
					if ( args.Length > 2 )
					{
						AV10FECabId  = (long)(NumberUtil.Val( args[2], "."));
					}
					new aprocesoreconsultarestadocomprobantes().execute( AV9EmpresaId, AV8FEFEchaAlta, AV10FECabId) ;
					}
				catch ( Exception e) 
					{
						GXUtil.SaveToEventLog( "Design", e);
						System.Console.WriteLine(e.ToString());
						// Failure logs the exception and returns exit code 1. A normal run returns
						// 0.
						return 1;
					}
				return 0;
			}
		}
		/// <summary>
		/// Parses arguments in the same positional way as Main, but converts the date with this
		/// instance's context and runs synchronously.
		/// </summary>
		public void executeCmdLine( string[] args )
		{
			long aP0_EmpresaId = 0;
			DateTime aP1_FEFEchaAlta = DateTime.MinValue;
			long aP2_FECabId = 0;
			if ( args.Length > 0 )
			{
				aP0_EmpresaId = (long)(NumberUtil.Val( args[0], "."));
			}
			if ( args.Length > 1 )
			{
				aP1_FEFEchaAlta = context.localUtil.CToD( args[1], 2);
			}
			if ( args.Length > 2 )
			{
				aP2_FECabId = (long)(NumberUtil.Val( args[2], "."));
			}
			execute( aP0_EmpresaId , aP1_FEFEchaAlta , aP2_FECabId );
		}

		/// <summary>
		/// IsMain is false, so cleanup leaves the caller's connections open.
		/// </summary>
		public aprocesoreconsultarestadocomprobantes( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// This instance owns a new context with its data stores loaded, so cleanup closes its
		/// connections.
		/// </summary>
		public aprocesoreconsultarestadocomprobantes( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Classic");
		}

		public void release( )
		{
		}

		public void execute( long aP0_EmpresaId ,
		                     DateTime aP1_FEFEchaAlta ,
		                     long aP2_FECabId )
		{
			this.AV9EmpresaId = aP0_EmpresaId;
			this.AV8FEFEchaAlta = aP1_FEFEchaAlta;
			this.AV10FECabId = aP2_FECabId;
			initialize();
			executePrivate();
		}

		public void executeSubmit( long aP0_EmpresaId ,
		                           DateTime aP1_FEFEchaAlta ,
		                           long aP2_FECabId )
		{
			aprocesoreconsultarestadocomprobantes objaprocesoreconsultarestadocomprobantes;
			// A fresh instance copies this context's submit configuration and gets its fields set
			// before it is queued. The call returns without waiting for the run.
			objaprocesoreconsultarestadocomprobantes = new aprocesoreconsultarestadocomprobantes();
			objaprocesoreconsultarestadocomprobantes.AV9EmpresaId = aP0_EmpresaId;
			objaprocesoreconsultarestadocomprobantes.AV8FEFEchaAlta = aP1_FEFEchaAlta;
			objaprocesoreconsultarestadocomprobantes.AV10FECabId = aP2_FECabId;
			objaprocesoreconsultarestadocomprobantes.context.SetSubmitInitialConfig(context);
			objaprocesoreconsultarestadocomprobantes.initialize();
			ThreadPool.QueueUserWorkItem( new WaitCallback( executePrivateCatch ), objaprocesoreconsultarestadocomprobantes);
		}

		/// <summary>
		/// Exceptions on the pool thread are logged and printed here because no caller observes
		/// them.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((aprocesoreconsultarestadocomprobantes)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "Design", e);
				System.Console.WriteLine(e.ToString());
			}
		}

		void executePrivate( )
		{
			cleanup();
		}

		public void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			// Clears any error code left from an earlier run before executing.
			context.Gx_err = 0;
		}

		private long AV9EmpresaId ;
		private long AV10FECabId ;
		private DateTime AV8FEFEchaAlta ;
	}

}
