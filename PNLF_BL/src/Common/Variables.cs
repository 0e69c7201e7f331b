/*
 * Enums shared by the detail's settings and lookup table, nested in one static class.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

namespace Common
{
    public static class Variables
    {
       public enum DimensionsTypeEnum
        {
            Automatic,
            Custom
        }

       public enum LoopTypeEnum
       {
           PNLF1,
           PNLF2,
           PNLF3,
           PNLF4,
           PNLF5,
           PNLF6
       }

       /// <summary>
       /// Identifiers cannot start with a digit, hence the underscores; _0 has value 0 and so is
       /// the default.
       /// </summary>
       public enum SpreadAngleEnum
       {
           _0,
           _45,
           _60,
           _90,
           _120
       }

       public enum YesNoEnum
       {
           No,
           Yes
       }
    }
}
