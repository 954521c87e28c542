using System;
using System.Collections.Generic;

namespace clUtilities
{
	public class cExceptions
	{
		/// <summary>
		/// Message texts keyed by code; {0}, {1}... take the args of FormatMessage.
		/// </summary>
		private static readonly Dictionary<string, string> Messages=new Dictionary<string, string>
		{
			{ "W0711", "The nozzle inlet velocity {0} is above the maximum {1}" },
		};

		/// <summary>
		/// Sets lngErr to a positive number and adds "ThisMethod: message" to sErrMsg on a line of its own.
		/// </summary>
		public static void ManageError( string ThisMethod, Exception ex, ref long lngErr, ref string sErrMsg)
		{
			lngErr=1;
			sErrMsg=AddLine( sErrMsg, ThisMethod + ": " + ex.Message);
		}

		/// <summary>
		/// Returns sErrMsg with the message of code, its args filled in, added on a line of its own.
		/// </summary>
		public static string FormatMessage( string sErrMsg, string code, params string[] args)
		{
			return AddLine( sErrMsg, code + ": " + string.Format( Messages[code], args));
		}

		private static string AddLine( string sErrMsg, string line)
		{
			if( string.IsNullOrEmpty( sErrMsg))
				return line;

			return sErrMsg + Environment.NewLine + line;
		}
	}
}
