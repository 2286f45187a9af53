/// <summary>
/// Tutorial guide targets; WpRecommend passes GenageBtn when a bomb reward is collected.
/// </summary>
public enum GUIDEINDEX
{
	SwitchBtn,
	MedicalBtn,
	Crouch,
	ReloadBtn,
	GenageBtn,
	ClipCount,
	FireBtn,
	MoveAround,
	RotateAround,
	Null
}
