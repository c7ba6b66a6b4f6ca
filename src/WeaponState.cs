/// <summary>
/// Player weapon states; Head, being zero, is the default for new fields.
/// </summary>
public enum WeaponState {
	Head = 0,
	MP5 = 1,
}
