using System;

namespace IFSCL
{
	public class EnergyProvider
	{
		public int tauxACTUEL;

		public bool HasEnoughEnergy(int _amount)
		{
			return tauxACTUEL >= _amount;
		}

		public void SendTo(EnergieNeeder _needer, int _amount, bool _b0, bool _b1)
		{
			throw new NotImplementedException("EnergyProvider.SendTo");
		}
	}
}
