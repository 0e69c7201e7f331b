/*
 * Defines two rebar side shapes, STRAIGHT and SKEWED.
 */
using Tekla.Structures.Plugins;


namespace LiftingLoopStrand_UI_Namespace
{
    enum REBAR_SIDE_TYPE_STATE
    {
        STRAIGHT,
        SKEWED
    }
}
