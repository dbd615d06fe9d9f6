using System;

namespace Wizard2004
{
    public partial class SegmentLink
    {
        /// <summary>
        /// Direction of the link from its source to its destination point, in degrees.
        /// </summary>
        public double Angle
        {
            get
            {
                return Math.Atan2(destinationPoint.RealPoint.Y - sourcePoint.RealPoint.Y,
                    destinationPoint.RealPoint.X - sourcePoint.RealPoint.X) * 180.0 / Math.PI;
            }
        }
    }
}
