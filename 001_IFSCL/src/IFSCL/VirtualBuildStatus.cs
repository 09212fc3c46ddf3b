namespace IFSCL
{
	/// <summary>
	/// The state of a build (a world, a sector, a vehicle, a being). The files name the working
	/// state under several names (built, created, running, connected, materialized...); those
	/// names share one value.
	/// </summary>
	public enum VirtualBuildStatus
	{
		empty,
		unknow = empty,
		NOTCREATED,
		notCreated = NOTCREATED,
		Discovered,
		Building,
		loading = Building,
		a_waitForConfirm,
		b_isDone,
		c_hardError,
		d_deactivated,
		diffictulToAccess,
		displayOnly,
		displayError,
		Disabled,
		desactive = Disabled,
		Locked,
		Broken,
		Missing,
		lost,
		hacked,
		neutralised,
		supposedlyTerminated,
		destroyed,
		Destroyed = destroyed,
		Destructed = destroyed,
		destroyingWorldSector,
		demat,
		MATERIALIZED_BUGGED,
		VIRTUALIZED,
		Terrestre,
		Marin,
		NOT_BUILD,
		INDECTABLE,
		OTHER_OVERLOAD,
		SELF_OVERLOAD,
		dma_NONE,
		dma_INFECTED,
		Created = b_isDone,
		GuideProcessable = b_isDone,
		AVAILABLE = b_isDone,
		START = b_isDone,
		Active = b_isDone,
		enabled = b_isDone,
		Working = b_isDone,
		RUNNING = b_isDone,
		connected = b_isDone,
		virtualisation = b_isDone,
		OK = b_isDone,
		BUILD_OK = b_isDone,
		repaired = b_isDone,
		semiFunctional = b_isDone,
		MATERIALIZED = b_isDone,
		docked = b_isDone,
		// A way tower shown as unlocked: the way-tower block names it devirtualized, the card displayOnly.
		devirtualized = displayOnly
	}
}
