// Stand-in for the GeneXus .NET runtime, which no registry here serves: only the members that
// the procedure calls, written from those calls.
namespace GeneXus.Configuration
{
	using System.IO;
	using System.Linq;
	using System.Xml.Linq;
	public static class Config
	{
		public static string ConfigFileName;

		// Reads the <add key="…" value="…"/> entries of the client.exe.config form.
		public static bool GetValueOf( string key, out string value )
		{
			value = null;
			if ( File.Exists( ConfigFileName))
			{
				value = XDocument.Load( ConfigFileName).Descendants( "add").Where( add => (string)add.Attribute( "key") == key).Select( add => (string)add.Attribute( "value")).LastOrDefault( );
			}
			return value != null;
		}
	}
}

namespace GeneXus.Data.NTier
{
	using GeneXus.Application;
	using GeneXus.Configuration;
	public static class DataStoreUtil
	{
		public static void LoadDataStores( IGxContext context )
		{
			string count;
			if ( Config.GetValueOf( "DataStore-Count", out count))
			{
				int dataStores = int.Parse( count);
				for ( int i = 1; i <= dataStores; i++)
				{
					string id;
					Config.GetValueOf( "DataStore" + i, out id);
					context.DataStores.Add( id);
				}
			}
		}
	}
}

namespace GeneXus.Application
{
	using System.Collections;
	using GeneXus.Utils;
	public interface IGxContext
	{
		LocalUtil localUtil { get; }
		short Gx_err { get; set; }
		ArrayList DataStores { get; }
		void SetDefaultTheme( string theme );
		void SetSubmitInitialConfig( IGxContext context );
		void CloseConnections( );
	}

	public class GxContext : IGxContext
	{
		string theme;
		public LocalUtil localUtil { get; } = new LocalUtil( );
		public short Gx_err { get; set; }
		public ArrayList DataStores { get; } = new ArrayList( );

		public void SetDefaultTheme( string theme )
		{
			this.theme = theme;
		}

		public void SetSubmitInitialConfig( IGxContext context )
		{
			theme = ((GxContext)context).theme;
		}

		public void CloseConnections( )
		{
			DataStores.Clear( );
		}
	}
}

namespace GeneXus.Procedure
{
	using GeneXus.Application;
	public abstract class GXProcedure
	{
		public IGxContext context;
		public bool IsMain;

		public abstract void initialize( );

		public void exitApplication( )
		{
			// The stand-in keeps no buffers or background work, so there is nothing to flush or wait for.
		}
	}
}

namespace GeneXus.Utils
{
	using System;
	using System.Globalization;
	using System.Text.RegularExpressions;
	public static class NumberUtil
	{
		public static decimal Val( string text, string decimalPoint )
		{
			string number = Regex.Match( text ?? "", "^-?[0-9]*(" + Regex.Escape( decimalPoint) + "[0-9]*)?").Value;
			decimal value;
			decimal.TryParse( number.Replace( decimalPoint, "."), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value);
			return value;
		}
	}

	public class LocalUtil
	{
		// Day, month and year order of GeneXus's date picture codes 0 to 6.
		static readonly string[] DateOrder = { "y/M/d", "M/d/y", "d/M/y", "M/d/y", "d/M/y", "y/M/d", "y/M/d" };

		public DateTime CToD( string text, int picFmt )
		{
			string order = DateOrder[picFmt];
			DateTime date;
			if ( DateTime.TryParseExact( text, new[] { order.Replace( "y", "yy"), order.Replace( "y", "yyyy") }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
			{
				return date;
			}
			return DateTime.MinValue;
		}
	}

	public static class GXUtil
	{
		// There is no event log here: the source and the message go to standard error.
		public static void SaveToEventLog( string source, Exception e )
		{
			Console.Error.WriteLine( source + ": " + e.Message);
		}
	}
}

namespace GeneXus.Attributes { }
namespace GeneXus.Cryptography { }
namespace GeneXus.Reorg { }
namespace GeneXus.Resources { }
namespace GeneXus.Security { }
namespace GeneXus.Web.Security { }
