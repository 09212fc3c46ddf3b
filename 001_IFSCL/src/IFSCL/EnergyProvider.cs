using System;

namespace IFSCL
{
	/// <summary>
	/// The energy a camp has left to give.
	/// </summary>
	public class EnergyProvider
	{
		public int tauxACTUEL;

		public bool HasEnoughEnergy(int _amount)
		{
			return tauxACTUEL >= _amount;
		}

		/// <summary>
		/// Gives that much energy to a program's expense, if there is enough (or anyway when
		/// forced); it is counted there as the player's (grey) spending.
		/// </summary>
		public void SendTo(EnergieNeeder _needer, int _amount, bool _forced, bool _direct)
		{
			if (!_forced && !HasEnoughEnergy(_amount)) return;
			tauxACTUEL -= _amount;
			_needer.Receive(Camp.gris, _amount, this);
		}
	}
}
