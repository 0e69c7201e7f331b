namespace LiftingLoopRoundBar_UI_Namespace
{
    /// <summary>
    /// STRAIGHT is fixed at 0, so it is the default; SKEWED is 1.
    /// </summary>
    enum REBAR_SIDE_TYPE_STATE { STRAIGHT = 0, SKEWED };
}
