using System;

namespace clUtilities
{
	public class Utilities
	{
		/// <summary>
		/// Finds value in the ascending table values: index is the last entry not greater than
		/// value, indLow and indSup the pair of entries that brackets it for interpolation.
		/// A value outside the table throws ArgumentOutOfRangeException.
		/// </summary>
		public static void FindComponent( double value, double[] values, ref int index, ref int indLow, ref int indSup)
		{
			if( value<values[0] || value>values[values.Length-1])
				throw new ArgumentOutOfRangeException( nameof(value), value, "Value outside the table " + values[0] + " to " + values[values.Length-1]);

			index=0;
			while( index<values.Length-1 && values[index+1]<=value)
				index++;

			indLow=Math.Min( index, values.Length-2);
			indSup=indLow+1;
		}

		/// <summary>
		/// The straight line through (x1, y1) and (x2, y2), taken at x.
		/// </summary>
		public static double Get_YLinear( double x, double x1, double y1, double x2, double y2)
		{
			return y1+(y2-y1)*(x-x1)/(x2-x1);
		}
	}
}
