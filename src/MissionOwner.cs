/*
 * Lists four mission owners, indexed 0 to 3 as the form's choices.
 */
namespace Fng {
	public enum MissionOwner {
		UsICorps = 0,
		UsNotICorps = 1,
		CommunistICorps = 2,
		CommunistNotICorps = 3
	}
}
