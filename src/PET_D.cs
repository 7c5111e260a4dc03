/// <summary>
/// Walking direction of the pet (PET): up, down, left, right, or S for standing still.
/// </summary>
public enum PET_D
{
    U, D, L, R, S
}
