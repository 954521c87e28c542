/*
 * Computes nozzle pressure drops as a loss coefficient times the dynamic pressure RO·vel²/2. The
 * inlet and outlet methods get their coefficient from private helpers that read tables or fitted
 * curves in Reynolds number and area ratio. Failures are reported through lngErr and sErrMsg by
 * cExceptions.ManageError, and the EXTREME sentinel is returned if a failure comes before the
 * result is set. The expansion and outlet SQD methods are closed-form formulas, while GetDpNozSQD
 * also writes its results into the cNozzle passed to it.
 */
using System;
using clUtilities;

namespace clNozzle
{
	public class cNozDp
	{
		/// <summary>
		/// Sentinel returned by the methods below when they fail before computing a result.
		/// </summary>
		private const double EXTREME=-1E+35F;

		public static double GetDpNozIN( double REY, double vel, double RO, double SRatio, double CC, 
			ref long lngErr, ref string sErrMsg)
		{
			double rC=EXTREME;
			double KE=EXTREME;
			string ThisMethod="GetDpNozIN";

			try
			{
				lngErr=0;

				//Calculate the entrance coefficient
				KE=Get_KE(REY, SRatio, ref lngErr, ref sErrMsg) ;
				// A failed coefficient lookup returns the EXTREME sentinel instead of a pressure
				// drop.
				if( lngErr>0)return rC;

				// Friction and diameter change or contraction contribution
				// This is added to the pressure required to accelerate this section
				// from inlet to outlet velocity.

				CC=(KE+Math.Pow(SRatio, 2)-1);
				// Dynamic pressure times loss sum, e.g. KE=1, SRatio=0.5, RO=1000, vel=2 gives
				// 0.25*1000*4/2=500. The CC argument is overwritten, so its input value is
				// ignored.
				rC=CC*RO*Math.Pow(vel,2)/2;

				return rC;
			}
			catch( Exception ex)
			{
				cExceptions.ManageError( ThisMethod, ex, ref lngErr , ref sErrMsg);
				return rC;
			}
		}
		#region"Pressure Drop Model"

		/// <summary>
		/// Entrance loss coefficient. Below Reynolds 4000 it reads a table with one row per area
		/// ratio and 17 Reynolds columns. At 4000 and above it uses (1-SRatio)², with SRatio not
		/// clamped, so SRatio 0.5 gives 0.25.
		/// </summary>
		private static double Get_KE(double REY, double SRatio, ref long lngErr, ref string sErrMsg)
		{
			double rC=EXTREME;
			int index=-1, indLow=-1, indSup=-1;
			string ThisMethod="Get_KE";
			double[] Values=new double[17];

			try
			{
				lngErr=0;


				//Get KE
				double REmin=20;
				double REmax=4000;
				if( REY<REmax)
				{
					//Set bounds
					if( REY<REmin) 
						REY=REmin;
					// Clamping keeps SRatio inside the 0.1 to 0.6 row range. Reynolds needs no
					// upper clamp because this branch already requires REY below 4000.
					if( SRatio<0.1) 
						SRatio=0.1;
					if( SRatio>0.6)
						SRatio=0.6;

					//Set coefficients to get KE(REY, SRatio)
					double[] SRvalues={ 0.1, 0.2, 0.3, 0.4, 0.5, 0.6};
					double[] REYvalues={ 20, 30, 50, 100, 200, 400, 500, 600, 800, 1000, 1141, 1203, 1303, 1500, 2000, 3000, 4000};
					
					Utilities.FindComponent(SRatio, SRvalues, ref index, ref indLow, ref indSup);

					// The index from FindComponent picks a single row, so area ratios between rows
					// are not interpolated. An index outside 0 to 5 leaves a row of zeros.
					switch(index)
					{
						case 0:
							Values=new double[]{ 3, 2.396, 1.958, 1.708, 1.646, 1.688, 1.708, 1.771, 1.958, 2, 1.979, 1.958, 1.938, 1.854, 1.604, 1, 0.81};
							break;
						case 1:
							Values=new double[]{ 2.771, 2.188, 1.688, 1.396, 1.292, 1.271, 1.313, 1.354, 1.521, 1.604, 1.583, 1.563, 1.542, 1.479, 1.25, 0.708, 0.64};
							break;
						case 2:
							Values=new double[]{ 2.563, 1.958, 1.438, 1.188, 1.083, 1.063, 1.104, 1.146, 1.25, 1.292, 1.292, 1.27, 1.25, 1.167, 0.938, 0.563, 0.49};
							break;
						case 3:
							Values=new double[]{ 2.396, 1.813, 1.313, 1.042, 0.938, 0.854, 0.875, 0.896, 1, 1.042, 1.063, 1.063, 1.04, 1, 0.771, 0.417, 0.36};
							break;
						case 4:
							Values=new double[]{ 2.229, 1.667, 1.167, 0.917, 0.792, 0.667, 0.688, 0.708, 0.813, 0.875, 0.896, 0.896, 0.885, 0.833, 0.646, 0.292, 0.25};
							break;
						case 5:
							Values=new double[]{ 2.125, 1.583, 1.083, 0.792, 0.604, 0.438, 0.396, 0.417, 0.542, 0.625, 0.646, 0.646, 0.667, 0.625, 0.5, 0.188, 0.16};
							break;
						default:
							Values=new double[17] ;
							break;
					}

					Utilities.FindComponent(REY, REYvalues, ref index, ref indLow, ref indSup);
					rC=Utilities.Get_YLinear(REY, REYvalues[indLow], Values[indLow], REYvalues[indSup], Values[indSup]);
				}
				else
				{
					rC=Math.Pow((1-SRatio), 2);
				}


				return rC;
			}
			catch( Exception ex)
			{
				cExceptions.ManageError( ThisMethod, ex, ref lngErr , ref sErrMsg);
				return rC;
			}
		}


		/// <summary>
		/// Exit loss: CC=1-SRatio²+lambda·KC, and the incoming CC is overwritten. For example,
		/// SRatio 0.5, lambda 0.06 and KC 0.5 give CC 0.78, and with RO 1000 and vel 2 the drop is
		/// 1560.
		/// </summary>
		public static double GetDpNozOUT( double REY, double vel, double RO, double SRatio, double RRatio, double CC, 
			ref long lngErr, ref string sErrMsg)
		{

			double rC=EXTREME;
			double KC=EXTREME;
			double lambda=EXTREME;

			string ThisMethod="GetDpNozOUT";


			try
			{
				lngErr=0;

				KC=Get_KC(REY, SRatio, ref lngErr, ref sErrMsg) ;
				if( lngErr>0)return rC;

				lambda=GetLambda(RRatio);
				if( lngErr>0)return rC;


				CC=(1 - Math.Pow(SRatio, 2) + lambda * KC);
				rC=CC*RO*Math.Pow(vel,2)/2;

				return rC;
			}
			catch( Exception ex)
			{
				cExceptions.ManageError( ThisMethod, ex, ref lngErr , ref sErrMsg);
				return rC;
			}
		}

		
		/// <summary>
		/// Contraction coefficient in three regimes: a power fit up to Reynolds 100, the table up
		/// to Reynolds 2000, and TurbContrFactor from 2000 on. The two laminar regimes subtract 0.1
		/// from the fit or the table value.
		/// </summary>
		private static double Get_KC( double REY, double SRatio, ref long lngErr, ref string sErrMsg)
		{
			double[] Values0=new double[5];
			double[] Values1=new double[2];
			double[] REYValues=new double[5];
			double[] SRValues=new double[6];

			double rC=EXTREME;
			double REmax=EXTREME;
			double REmin=EXTREME;

			int index=-1, indLow=-1, indSup=-1;
			string ThisMethod="Get_KC";


			try
			{

					REmin=10;
					REmax=2000;
					if( REY<REmax)
					{

						//Bounds
						 if( REY<REmin)REY=REmin ;
						 if( SRatio>0.95) SRatio=0.95;


						//Friction factor for the boundary layer extra contribution to friction.

						//SRatio		100		200		300		1000	2000
						//0				2.1		1.297	1.17	1.16	0.68
						//0.3			1.699	1.049	0.913	0.867	0.567
						//0.6			1.297	0.8		0.665	0.573	0.35
						//0.8			0.8		0.494	0.41	0.305	0.175
						//0.9			0.476	0.305	0.263	0.195	0.115
						//0.95			0.283	0.203	0.181	0.145	0.1

						SRValues=new double[]{0, 0.3, 0.6, 0.8, 0.9, 0.95 };
						REYValues=new double[] { 100, 200, 300, 1000, 2000};

						Utilities.FindComponent(SRatio, SRValues, ref index, ref indLow, ref indSup);

						switch(index)
						{
							case 0:			
								// Values1 holds the coefficient and exponent of the power fit used
								// at Reynolds 100 and below, and Values0 is the matching table
								// row.
								Values1=new double[] { 134.7,	-0.9036};
								Values0=new double[] {2.1,	1.297,	1.17,	1.16,	0.68};
								break;
							case 1:		
								Values1=new double[] { 108.87, -0.9034};
								Values0=new double[] {	1.699,	1.049,	0.913,	0.867,	0.567};
								break;
							case 2:		
								Values1=new double[] { 83.04,	-0.9032};
								Values0=new double[] {	1.297,	0.8,	0.665,	0.573,	0.35};
								break;
							case 3:		
								Values1=new double[] { 41.027,	-0.855};
								Values0=new double[] {	0.8,	0.494,	0.41,	0.305,	0.175};
								break;
							case 4:		
								Values1=new double[] { 21.005,	-0.8224};
								Values0=new double[] {		0.476,		0.305,	0.263,	0.195,	0.115};
								break;
							case 5:		
								Values1=new double[] { 9.9969,	-0.774};
								Values0=new double[] {	0.283,	0.203,	0.181,	0.145,	0.1};
								break;
							default:
								Values1=new double[2] ;
								Values0=new double[5] ;
								break;
						}

						if( REY<=100)
						{
							// For example, row 0 at REY 100 gives 134.7·100^-0.9036 ≈ 2.10, close
							// to the tabulated 2.1, so the result is about 2.0. This branch has no
							// floor at zero.
							rC=Values1[0]*Math.Pow(REY, Values1[1])-0.1;
						}
						else
						{
							Utilities.FindComponent(REY, REYValues, ref index, ref indLow, ref indSup);
							rC=Utilities.Get_YLinear(REY, REYValues[indLow], Values0[indLow], REYValues[indSup], Values0[indSup])-0.1;
							// Subtracting 0.1 can drive small table values negative, so results
							// under 0.0001 become 0.
							if( rC< 0.0001)
								rC=0;
						}
					}
					else
						if(SRatio==1)
						rC=0;
					else
						rC=TurbContrFactor(SRatio);
				

				return rC;
			}
			catch( Exception ex)
			{
				cExceptions.ManageError( ThisMethod, ex, ref lngErr , ref sErrMsg);
				return rC;
			}

		}


		/// <summary>
		/// Turbulent contraction fit: it gives 0.58 at SRatio 0 and 1.888-2.868+0.812-0.412+0.58=0
		/// at SRatio 1.
		/// </summary>
		private static double TurbContrFactor( double SRatio)
		{
			double rC=EXTREME;

			//Equation fit 	TurbContrFactor
			//y= 1.888*SRatio^4-2.868*SRatio^3+0.812*SRatio^2-0.412*SRatio+0.580
			rC=1.888*Math.Pow(SRatio, 4)-2.868*Math.Pow(SRatio, 3)+0.812*Math.Pow(SRatio, 2)-0.412*SRatio+0.58;

			if( rC< 0.0001)
				rC=0;

			return rC;
		}

		/// <summary>
		/// Weight applied to KC, taken from rD. Above 0.2 it is fixed at 0.06. Otherwise a quartic
		/// fit is used and clamped into 0.06 to 1, so rD 0 gives 1.0042 clamped to 1.
		/// </summary>
		private static double GetLambda( double rD)
		{
			double rC=EXTREME;

			if( rD>0.2)
			{
				rC=0.06;
			}
			else
			{
				rC=895.03*Math.Pow(rD, 4)-559.72*Math.Pow(rD, 3)+135.31*Math.Pow(rD, 2)-16.543*rD+1.0042;
				if( rC > 1.00)
					rC=1;
				if( rC < 0.06)
					rC=0.06;
			}

			return rC;
		}


		/// <summary>
		/// Divides FR by the circular area πDout²/4 to get a flux, then divides by RO to get
		/// velocity. The drop 0.75·RO·vel² equals 1.5 dynamic heads. Outlet values are written into
		/// NozDp and copied to its inlet fields.
		/// </summary>
		public static double GetDpNozSQD( cNozzle NozDp, double FR, double RO, double MU,
			ref long lngErr, ref string sErrMsg)
		{


			lngErr=0;
			
			NozDp.REYout=FR/(Math.PI*Math.Pow(NozDp.Dout,2)/4)*NozDp.Dout/MU;
			NozDp.velOut=FR/(Math.PI*Math.Pow(NozDp.Dout,2)/4)/RO;
			NozDp.GOut=NozDp.velOut*RO;
			double rC=0.75*RO*Math.Pow(NozDp.velOut ,2);
			NozDp.velIn=NozDp.velOut;
			NozDp.REYin=NozDp.REYout;

			return rC;
		}

		#endregion


		#region "DP Horiz. / Expansion"

		/// <summary>
		/// Two-phase expansion drop: the density factor 1+(ROL/ROV-1)(0.25X(1-X)+X²) scales
		/// G²/ROL·SRatio(SRatio-1). For example, X 0, G 1000, ROL 1000 and SRatio 0.5 give -250.
		/// Any SRatio between 0 and 1 gives a negative result.
		/// </summary>
		public static double Get_DP2ph_Expansion(double X, double ROV,  double ROL,  double SRatio, double G, ref long lngErr, ref string sErrMsg)
		{
			double rC=EXTREME;

			lngErr=0;

			rC=1+(ROL/ROV-1)*(0.25*X*(1-X)+Math.Pow(X,2));

			rC=Math.Pow(G,2)/ROL*rC*SRatio*(SRatio-1);

			return rC;

		}

		
		/// <summary>
		/// Half a dynamic head at GRT plus the rise from GRT to GRNozOut. For example, GRT 1000,
		/// GRNozOut 2000 and RO 1000 give 250+1500=1750.
		/// </summary>
		public static double GetDpOutSQD( double GRT, double GRNozOut, double RO, 
			ref long lngErr, ref string sErrMsg)
		{
			return Math.Pow(GRT , 2)/(2 * RO)*0.5+(Math.Pow(GRNozOut , 2) - Math.Pow(GRT , 2)) / (2 * RO);
		}

		#endregion

	}

}
