// Stand-in for the U8SDK channel SDK: U8PayParams, the order passed to Pay (the game reads none of its fields).
public class U8PayParams
{
}
