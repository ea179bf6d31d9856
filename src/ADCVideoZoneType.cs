/// <summary>
/// Lists video zone kinds as integer codes, zero meaning none.
/// </summary>
public enum ADCVideoZoneType
{
	None = 0,
	Interstitial = 1,
	V4VC = 2
}
