/*
 * Skid transfer view: three lists of selected warriors, plus updates for drivers, buttons and
 * devirtualization.
 */
using System.Collections.Generic;

namespace IFSCL.Programs
{
	public interface ISkidTransView
	{
		List<LyokoGuerrier> dbqSelection { get; }

		List<LyokoGuerrier> tslSelection { get; }

		List<LyokoGuerrier> dtlSelection { get; }

		void OnDriversUpdate();

		void UpdateNavskidButtonsStatus();

		void OnLwDevirted();
	}
}
