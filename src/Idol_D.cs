/// <summary>
/// Walking direction of an idol in the office (Me_Idol_controll): up, down, left, right, or S for
/// standing still.
/// </summary>
public enum Idol_D
{
    U, D, L, R, S
}
