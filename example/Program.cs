/*
 * Runs each clNozzle calculation once on fixed sample figures and prints what each returns. The
 * same lngErr and sErrMsg are passed by ref to every call and never reset, so any code or message
 * set by one call is still there for the next.
 */
using System;
using clNozzle;

namespace clNozzleExample
{
	// One nozzle with made-up figures, each job of clNozzle called once.
	public class Program
	{
		public static void Main()
		{
			long lngErr=0;
			string sErrMsg="";

			double rWM=0.1, NC=4, NC_ON=4, DNozIn=0.02, ROV=20, ROL=1000;

			// These are the above-limit test's figures, so sErrMsg should gain a W0711 warning of
			// 63.66 against 10, and lngErr should stay 0.
			CNozCalc.CheckNozVelocity( rWM, NC, NC_ON, DNozIn, ROV, 1, 10, ref lngErr, ref sErrMsg);
			Console.WriteLine( "CheckNozVelocity: lngErr " + lngErr);
			if( sErrMsg!="")
				Console.WriteLine( sErrMsg);

			Console.WriteLine( "GetDpNozIN: " + cNozDp.GetDpNozIN( 20, 2, ROL, 0.1, 0, ref lngErr, ref sErrMsg));
			Console.WriteLine( "GetDpNozOUT: " + cNozDp.GetDpNozOUT( 150, 2, ROL, 0.3, 0.5, 0, ref lngErr, ref sErrMsg));

			cNozzle noz=new cNozzle { Dout=0.1 };
			// The call runs before noz.velOut and noz.REYout are read, so they print the values
			// the call stored.
			Console.WriteLine( "GetDpNozSQD: " + cNozDp.GetDpNozSQD( noz, 1, ROL, 0.001, ref lngErr, ref sErrMsg)
				+ " (velOut " + noz.velOut + ", REYout " + noz.REYout + ")");

			Console.WriteLine( "Get_DP2ph_Expansion: " + cNozDp.Get_DP2ph_Expansion( 0.5, ROV, ROL, 0.5, 100, ref lngErr, ref sErrMsg));
			Console.WriteLine( "GetDpOutSQD: " + cNozDp.GetDpOutSQD( 100, 200, ROL, ref lngErr, ref sErrMsg));
		}
	}
}
