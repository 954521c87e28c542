/*
 * Checks each nozzle pressure-drop method against hand-worked numbers. The two theories check
 * which loss-coefficient table or fit is chosen for each Reynolds number and area ratio. The facts
 * check the fields that GetDpNozSQD fills on a cNozzle, the error path and the closed formulas.
 */
using clNozzle;
using Xunit;

namespace clNozzle.Tests
{
	public class cNozDpTests
	{
		/// <summary>
		/// The F suffix makes this the float value of -1E35 widened to double. The exact-equality
		/// assertion below compares against this widened value.
		/// </summary>
		private const double EXTREME=-1E+35F;

		// With RO=2 and vel=1 the pressure drop equals the loss sum CC.
		[Theory]
		[InlineData( 20, 0.1, 4020, 1000, 2)]		// table, row 0 at its first Reynolds number: (3+0.01-1)*1000*4/2
		[InlineData( 25, 0.1, 1.708, 2, 1)]			// interpolated between Reynolds 20 and 30: 2.698+0.01-1
		[InlineData( 20, 0.25, 1.8335, 2, 1)]		// SRatio 0.25 picks row 1: 2.771+0.0625-1
		[InlineData( 5000, 0.5, -0.5, 2, 1)]		// turbulent KE=(1-SRatio)^2: 0.25+0.25-1
		public void GetDpNozIN_UsesKEFromTableOrTurbulentBranch( double REY, double SRatio, double expected, double RO, double vel)
		{
			long lngErr=0;
			string sErrMsg="";

			double dp=cNozDp.GetDpNozIN( REY, vel, RO, SRatio, 0, ref lngErr, ref sErrMsg);

			Assert.Equal( 0, lngErr);
			// Six decimal places. In the first row, RO=1000 and vel=2 scale the loss sum by
			// RO*vel²/2 = 2000.
			Assert.Equal( expected, dp, 6);
		}

		/// <summary>
		/// In the first row, 1972.88/2000 = 0.98644 is the loss sum.
		/// </summary>
		[Theory]
		[InlineData( 150, 0.3, 0.5, 1972.88, 1000, 2)]		// KC table between Reynolds 100 and 200, lambda fixed 0.06
		[InlineData( 10, 0, 0.5, 2.0030643, 2, 1)]			// KC power fit 134.7*10^-0.9036-0.1
		[InlineData( 2000, 0.5, 0.5, 0.77019, 2, 1)]		// KC turbulent fit 0.3365
		[InlineData( 2000, 0.5, 0.1, 0.82833148, 2, 1)]		// lambda fit 0.232783
		[InlineData( 2000, 0.5, 0, 1.0865, 2, 1)]			// lambda fit clamped to 1
		public void GetDpNozOUT_CombinesKCAndLambda( double REY, double SRatio, double RRatio, double expected, double RO, double vel)
		{
			long lngErr=0;
			string sErrMsg="";

			double dp=cNozDp.GetDpNozOUT( REY, vel, RO, SRatio, RRatio, 0, ref lngErr, ref sErrMsg);

			Assert.Equal( 0, lngErr);
			Assert.Equal( expected, dp, 6);
		}

		[Fact]
		public void GetDpNozOUT_NegativeSRatio_ReportsGetKCAndReturnsSentinel()
		{
			long lngErr=0;
			string sErrMsg="";

			// A negative SRatio fails inside Get_KC and comes back as lngErr > 0.
			double dp=cNozDp.GetDpNozOUT( 150, 1, 2, -0.1, 0.5, 0, ref lngErr, ref sErrMsg);

			Assert.True( lngErr>0);
			Assert.Equal( EXTREME, dp);
			Assert.Contains( "Get_KC", sErrMsg);
		}

		[Fact]
		public void GetDpNozSQD_FillsOutletAndInletOfNozzle()
		{
			long lngErr=0;
			string sErrMsg="";
			cNozzle noz=new cNozzle { Dout=0.1 };

			double dp=cNozDp.GetDpNozSQD( noz, 1, 1000, 0.001, ref lngErr, ref sErrMsg);

			// The expected value is 1.5 outlet dynamic heads: 1000*0.127324²/2 = 8.1057, and
			// 8.1057*1.5 = 12.1585.
			Assert.Equal( 12.158542, dp, 6);
			Assert.Equal( 0.127324, noz.velOut, 6);
			// The Reynolds number is 0.127324*0.1*1000/0.001 = 12732.4. GOut is 1000*0.127324.
			Assert.Equal( 12732.395, noz.REYout, 3);
			Assert.Equal( 127.324, noz.GOut, 3);
			// Only Dout was set, yet the inlet values must equal the outlet ones.
			Assert.Equal( noz.velOut, noz.velIn);
			Assert.Equal( noz.REYout, noz.REYin);
		}

		[Fact]
		public void Get_DP2ph_Expansion_ScalesByTwoPhaseMultiplier()
		{
			long lngErr=0;
			string sErrMsg="";

			// 100^2/1000 * (1+99*(0.0625+0.25)) * 0.5*(0.5-1)
			double dp=cNozDp.Get_DP2ph_Expansion( 0.5, 10, 1000, 0.5, 100, ref lngErr, ref sErrMsg);

			// The 99 comes from 1000/10 - 1. Worked through: 10*31.9375*(-0.25).
			Assert.Equal( -79.84375, dp, 9);
		}

		[Fact]
		public void GetDpOutSQD_AddsHalfHeadAndAcceleration()
		{
			long lngErr=0;
			string sErrMsg="";

			// 100^2/2000*0.5 + (200^2-100^2)/2000
			double dp=cNozDp.GetDpOutSQD( 100, 200, 1000, ref lngErr, ref sErrMsg);

			// That is 2.5 + 15.
			Assert.Equal( 17.5, dp, 9);
		}
	}
}
