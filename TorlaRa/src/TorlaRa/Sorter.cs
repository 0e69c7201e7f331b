using System;
using System.Collections;
using Tekla.Structures.Geometry3d;

namespace TorlaRa
{
    /// <summary>
    /// Object sorter that can be used to sort Ilist or IEnumerator structures containing Geometry3d.Points
    /// </summary>
    public class Sorter : IComparer
    {
        // Private members
        private Enums.SortDirection sortDirectionX = Enums.SortDirection.Ascending;		// Initial sorting order is ascending
        /// <summary>
        /// The default constructor sorts by X, then Y, both ascending, with a tolerance of 10.
        /// </summary>
        private Enums.SortDirection sortDirectionY = Enums.SortDirection.Ascending;		// Initial sorting order is ascending
        private Enums.SortPrimaryDirection primarySortDirection = Enums.SortPrimaryDirection.X;		// Initial primary sorting direction is X
        private double coordinateTolerance = 10.0;   // Tolerance used in coordinate comparison

        public Sorter():base() {}

        public Sorter(Enums.SortDirection directionX, Enums.SortDirection directionY, Enums.SortPrimaryDirection primarySortDirection, double tolerance)
        {
            this.sortDirectionX = directionX;
            this.sortDirectionY = directionY;
            this.primarySortDirection = primarySortDirection;
            // The given tolerance is widened by 0.5, e.g. 10 becomes 10.5, so differences up to
            // 10.5 count as equal.
            this.coordinateTolerance = tolerance + .5;
        }
      
		#region  IComparer Member
        /// <summary>
        /// Default Compare method for the Sorter object.
        /// </summary>
        int IComparer.Compare(Object object1, Object object2)
        {
            // Both items must be Point; any other type throws InvalidCastException during the
            // sort.
            Point coordinate1 = (Point)object1;
            Point coordinate2 = (Point)object2;

            // If primary sort direction is X then coordinates are first compared with X then Y
            if(this.primarySortDirection == Enums.SortPrimaryDirection.X)
            {
                // Descending order is obtained by swapping the operands instead of negating the
                // result.
                double difference = 0.0;
                if(this.sortDirectionX == Enums.SortDirection.Ascending)
                {
                    difference = coordinate1.X - coordinate2.X;
                }
                else
                {
                    difference = coordinate2.X - coordinate1.X;
                }
                
                int comparison = 0;
                // Differences within the tolerance count as equal, so the secondary coordinate
                // decides the order.
                if(difference > this.coordinateTolerance)
                {
                    comparison = 1;
                }
                else if(difference < -this.coordinateTolerance)
                {
                    comparison = -1;
                }
                else
                {
                    // X coordinates were equal, so now have to sort with Y
                    difference = 0.0;
                    if(this.sortDirectionY == Enums.SortDirection.Ascending)
                    {
                        difference = coordinate1.Y - coordinate2.Y;
                    }
                    else
                    {
                        difference = coordinate2.Y - coordinate1.Y;
                    }
                    
                    if(difference > this.coordinateTolerance)
                    {
                        comparison = 1;
                    }
                    else if(difference < -this.coordinateTolerance)
                    {
                        comparison = -1;
                    }
                }
                // Returns 0 when both coordinates are within the tolerance, so the points count as
                // the same position.
                return comparison;
            }
            else	// Sort direction is Y and after Y is sorted then continue sorting with X
            {	
                // Mirror of the X-first branch with the roles of X and Y swapped.
                double difference = 0.0;
                if(this.sortDirectionY == Enums.SortDirection.Ascending)
                {
                    difference = coordinate1.Y - coordinate2.Y;
                }
                else
                {
                    difference = coordinate2.Y - coordinate1.Y;
                }
                
                int comparison = 0;
                if(difference > this.coordinateTolerance)
                {
                    comparison = 1;
                }
                else if(difference < -this.coordinateTolerance)
                {
                    comparison = -1;
                }
                else
                {
                    // Y coordinates were equal, so now have to sort with X
                    difference = 0.0;
                    if(this.sortDirectionX == Enums.SortDirection.Ascending)
                    {
                        difference = coordinate1.X - coordinate2.X;
                    }
                    else
                    {
                        difference = coordinate2.X - coordinate1.X;
                    }
                    
                    if(difference > this.coordinateTolerance)
                    {
                        comparison = 1;
                    }
                    else if(difference < -this.coordinateTolerance)
                    {
                        comparison = -1;
                    }
                }
                return comparison;
            }
        }
        #endregion
    }
}
