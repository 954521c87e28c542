using System;

namespace clUtilTherm
{
	public class cUtilTherm
	{
		/// <summary>
		/// Mass flux of the flow rWMT through a round section of diameter D.
		/// </summary>
		public static double Get_Gt( double rWMT, double D)
		{
			return rWMT/(Math.PI*Math.Pow(D,2)/4);
		}

		/// <summary>
		/// Mass flow that one nozzle carries: rWM is the flow of one circuit, NC_ON circuits are
		/// in service, NCnoz of the NC circuits feed this nozzle and nNoz nozzles share it.
		/// </summary>
		public static double Get_rWMT( double rWM, double NC, double NCnoz, double NC_ON, int nNoz)
		{
			return rWM*NC_ON*NCnoz/NC/nNoz;
		}
	}
}
