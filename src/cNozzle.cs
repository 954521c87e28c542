namespace clNozzle
{
	public class cNozzle
	{
		//Diameters:
		//     Inlet
		//     Outlet
		//GENERAL
		public double Din,  Dout;

		//Velocities
		//     Inlet
		//     Outlet
		public double velIn,   velOut;

		//REYNOLDS
		//     Inlet 'Only for two-phase
		//     Inlet
		//     Outlet
		public double REYin,  REYout;

		//MASS FLOW GRID
		//     Inlet
		//     Outlet
		//     Max
		public double GIn,   GOut,  velMax;
        
		public double Nin,   Nout,   GMax;
	}

}
