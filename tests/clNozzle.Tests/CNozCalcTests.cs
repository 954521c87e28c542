/*
 * Covers the two outcomes of CheckNozVelocity. Above the limit, it appends a W0711 warning that
 * shows the velocity and the limit to two decimals. Within the limit, sErrMsg is left as it was.
 * In both cases lngErr stays 0.
 */
using clNozzle;
using Xunit;

namespace clNozzle.Tests
{
	public class CNozCalcTests
	{
		[Fact]
		public void CheckNozVelocity_AboveVmax_AddsWarningW0711()
		{
			long lngErr=0;
			string sErrMsg="";

			// 0.1*4 kg/s through a 0.02 m nozzle: 1273.24 kg/m2s over 20 kg/m3 = 63.66 m/s
			CNozCalc.CheckNozVelocity( 0.1, 4, 4, 0.02, 20, 1, 10, ref lngErr, ref sErrMsg);

			Assert.Equal( 0, lngErr);
			Assert.Contains( "W0711", sErrMsg);
			Assert.Contains( "63.66", sErrMsg);
			Assert.Contains( "10.00", sErrMsg);
		}

		[Fact]
		public void CheckNozVelocity_WithinVmax_LeavesMessageUnchanged()
		{
			long lngErr=0;
			// A non-empty starting message shows that nothing is added and nothing is cleared.
			string sErrMsg="earlier";

			// One tenth of the flow gives about 6.37 m/s, which is below the limit of 10.
			CNozCalc.CheckNozVelocity( 0.01, 4, 4, 0.02, 20, 1, 10, ref lngErr, ref sErrMsg);

			Assert.Equal( 0, lngErr);
			Assert.Equal( "earlier", sErrMsg);
		}
	}
}
