using System;
using System.Linq;
using System.Windows.Forms;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

using VellaVia;
using Common;
using Array = System.Array;
using Convert = System.Convert;
using Enum = System.Enum;

namespace PelviVex
{
	public class Enums
	{
		#region Private help functions
		/// <summary>
		/// Strips the leading underscore from the enum name, e.g. _16 gives 16.0. Automatic and
		/// _NotStrongEnough have no numeric part, so the parse fails inside the Tools call and the
		/// default of 6.0 is returned.
		/// </summary>
		public static double ConvertLoopSizeEnumToDouble(LoopSizeEnum loopSizeEnum)
		{
			double loopsize = 6.0;
			try
			{
				foreach (LoopSizeEnum size in Enum.GetValues(typeof(LoopSizeEnum)))
				{
					if (loopSizeEnum == size)
					{
						// Remove the leading underscore from the text
						loopsize = Tools.ConvertToDouble(size.ToString().Substring(1));
					}
				}
			}
			catch
			{
				// we assume that input enum values are OK: no error handling
			}
			return loopsize;
		} // ConvertLoopSizeEnumToDouble
		#endregion

		public enum ConcreteStrengthEnum
		{
			_15,
			_20,
			NotDefined
		} // ConcreteStrengthEnum

		public enum LiftingAngleEnum
		{
			_0,
			_30,
			NotDefined
		} // LiftingAngleEnum

		/// <summary>
		/// Automatic selection walks these values in declaration order and stops at the first size
		/// that is strong enough. The sizes must therefore stay in ascending order, with
		/// _NotStrongEnough last.
		/// </summary>
		public enum LoopSizeEnum
		{
			Automatic, // first value should be "Automatic" and not "Undefined"
			_10,
			_12,
			_14,
			_16,
			_20,
			_25,
			_NotStrongEnough // This should be the last "calculated" value, because it indicates that the loop is not strong enough for given application
		} // LoopSizeEnum

		public enum LoopTypeEnum
		{
			PBKAndPB,
			PBR,
			NotDefined
		} // LoopTypeEnum

		public enum PanelThicknessEnum
		{
			// This dummy definition is required only for mapping the values with the database initialization process
			_60,
			_80,
			_100,
			_120,
			_140,
			_160,
			_180,
			_200,
			NotDefined
		}

		public enum SortPrimaryDirection
		{
			X,
			Y
		}
	}
}
