/*
 * Divides the result of the cUtilTherm helpers by ROV to get an inlet velocity and appends warning
 * W0711 to sErrMsg when that velocity exceeds Vmax.
 */
using System;
using clUtilities;
using clUtilTherm;

namespace clNozzle
{
	public class CNozCalc
	{
		private const double EXTREME=-1E+35F;

		#region Check Velocity

		public static void CheckNozVelocity( double rWM, double NC, double NC_ON, double DNozIn, double ROV, double Vmin, double Vmax, ref long lngErr, ref string sErrMsg)
		{
			
			double velIn=EXTREME;

			lngErr=0;

			velIn=cUtilTherm.Get_Gt( cUtilTherm.Get_rWMT(rWM, NC, NC, NC_ON, 1),  DNozIn) / ROV;

			if( velIn>Vmax)
				sErrMsg=cExceptions.FormatMessage( sErrMsg, "W0711", velIn.ToString("0.00"),  Vmax.ToString("0.00"));
			
		}
		#endregion
	}
}
