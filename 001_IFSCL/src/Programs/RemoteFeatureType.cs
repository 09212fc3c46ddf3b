/*
 * Simple and HasRemoteFeature alias restrictedRemote; HasFullRemoteFeature aliases fullRemote.
 */
namespace IFSCL.Programs
{
	public enum RemoteFeatureType
	{
		localOnly,
		restrictedRemote,
		Simple = restrictedRemote,
		HasRemoteFeature = restrictedRemote,
		fullRemote,
		HasFullRemoteFeature = fullRemote,
	}
}
